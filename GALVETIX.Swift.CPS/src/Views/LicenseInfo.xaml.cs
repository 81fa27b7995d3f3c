/*
 * A styled window that moves logical and keyboard focus to the LicText box the first time it
 * loads.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.ViewModels;
using DataGrid = System.Windows.Controls.DataGrid;
using Keyboard = System.Windows.Input.Keyboard;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Interaction logic for LicenseInfo.xaml
    /// </summary>
    public partial class LicenseInfo
    {
        public LicenseInfo()
        {
            InitializeComponent();
            var style = FindResource("MainWindowStyleUnderWindow") as Style;
            if (style != null) Style = style;

            this.Loaded += LicenseActivator_Loaded;
        }



        void LicenseActivator_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler removes itself, so focus is forced only on the first Loaded event and
            // not when the window is loaded again.
            this.Loaded -= LicenseActivator_Loaded;
            if (!LicText.IsFocused)
            {
                LicText.Focus();
                Keyboard.Focus(LicText);
            }

        }

        
    }
}
