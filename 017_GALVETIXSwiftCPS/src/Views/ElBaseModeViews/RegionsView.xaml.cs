using System.Windows;
using System.Windows.Controls;

using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.EL.Objects;


namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Логика взаимодействия с RegionsView.xaml
    /// </summary>
    public partial class RegionsView : UserControl
    {
        /// <summary>
        /// This default instance is created once at registration and shared by every RegionsView
        /// that never sets the property.
        /// </summary>
        public static readonly DependencyProperty ChangeSwiftElConfigurationProperty = DependencyProperty.Register("ChangeSwiftElConfiguration", typeof(SwiftElConfiguration), typeof(RegionsView), new FrameworkPropertyMetadata(new SwiftElConfiguration(), OnCheck));

        private static void OnCheck(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }


        /// <summary>
        /// Bindings call GetValue and SetValue directly and skip this wrapper, so put any change
        /// handling in OnCheck, not here.
        /// </summary>
        public SwiftElConfiguration ChangeSwiftElConfiguration
        {
            get { return (SwiftElConfiguration)GetValue(ChangeSwiftElConfigurationProperty); }
            set { SetValue(ChangeSwiftElConfigurationProperty, value); }
        }

        public RegionsView()
        {
            InitializeComponent();
        }
    }
}
