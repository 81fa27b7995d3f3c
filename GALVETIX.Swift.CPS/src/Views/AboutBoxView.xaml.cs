/*
 * Opens the about box centred over the application's main window, shows it in the taskbar, and
 * applies the shared "MainWindowStyle" resource once the XAML is loaded.
 */
using System.Windows;
using static GALVETIX.Common.Base;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Interaction logic for AboutBoxView.xaml
    /// </summary>
    public partial class AboutBoxView : Window
    {
        public AboutBoxView()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = true;

            InitializeComponent();

            // Set the window style:
            Style style = FindResource(@"MainWindowStyle") as Style;
            // Using "as" keeps the window's default style when the resource is not a Style.
            if (style != null)
            {
                Style = style;
            }
        }
    }
}
