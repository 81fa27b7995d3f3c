using System.Windows.Controls;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The licence page: which licensed features the device holds, the licence and its owner that
    /// the activation service knows for the device, and the activation of further products.
    /// </summary>
    public class LicenseSettingsView : UserControl
    {
        public LicenseSettingsView(SwiftDevice device)
        {
            DataContext = new DeviceLicenseViewModel(device);
            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "TRACKER", SettingsPage.Text("Model.TrackerStatus", true));
            SettingsPage.AddRow(grid, "tvi_Logic_Regions_Header", SettingsPage.Text("Model.GeoZonesStatus", true));
            SettingsPage.AddRow(grid, "SwiftElSafeDrivingModule", SettingsPage.Text("Model.SafetyStatus", true));
            SettingsPage.AddRow(grid, "DataPort_ANyParam", SettingsPage.Text("Model.DataPortStatus", true));
            // The licence and its owner show once the activation service has told them.
            SettingsPage.AddRow(grid, "DeviceLicensesInfoPage_LicenseKeyDataGridColumn", SettingsPage.Text("Model.License", true))
                .SetBinding(VisibilityProperty, "Model.AdditionInfo");
            SettingsPage.AddRow(grid, "LicenseInfoPage_LicenseOwnerTextBlock", SettingsPage.Text("Model.Owner", true))
                .SetBinding(VisibilityProperty, "Model.AdditionInfo");
            SettingsPage.AddRow(grid, null, SettingsPage.Command("Check", nameof(DeviceLicenseViewModel.CheckLicencebyDeviceCommand)));
            SettingsPage.AddRow(grid, null, SettingsPage.Command("LicenseProductActivate", nameof(DeviceLicenseViewModel.OpenWindowCommand)));
            Content = grid;
        }

        /// <summary>The culture name of the language the page was last shown in.</summary>
        public string ChangeLanguageContent { get; set; }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem("LicenseInformation", "Licens_Info");
        }
    }
}
