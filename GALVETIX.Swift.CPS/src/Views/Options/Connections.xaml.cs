/*
 * A user control that offers every ConnectionEnum value in the TypeConnection list and forwards
 * its own DataContext to a ContentPresenter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.ViewModels;

namespace GALVETIX.Swift.CPS.Views.Options
{
    /// <summary>
    /// Interaction logic for Connections.xaml
    /// </summary>
    public partial class Connections : System.Windows.Controls.UserControl
    {
        public Connections()
        {
            InitializeComponent();
            TypeConnection.ItemsSource = Enum.GetValues(typeof(ConnectionEnum));
        }

        /// <summary>
        /// Whenever the presenter's DataContext changes, it is reset to the control's DataContext,
        /// so the presented content keeps working against the control's view model.
        /// </summary>
        private void Presenter_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ContentPresenter presenter = sender as ContentPresenter;
            if (presenter != null)
            {
                presenter.DataContext = DataContext;
            }
        }
    }
}
