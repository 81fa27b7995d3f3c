using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The GPRS page: device id, access point, login, password, server address and port.
    /// </summary>
    public class GPRSSettingView : UserControl
    {
        public GPRSSettingView(GPRSSettings settings)
        {
            DataContext = new GPRSSettingsViewModel(settings);
            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "gprsSettings_tb_DeviceID", SettingsPage.Text(nameof(GPRSSettingsViewModel.DeviceId)));
            SettingsPage.AddRow(grid, "gprsSettings_tb_APN", SettingsPage.Text(nameof(GPRSSettingsViewModel.APN)));
            SettingsPage.AddRow(grid, "gprsSettings_tb_Login", SettingsPage.Text(nameof(GPRSSettingsViewModel.Login)));
            SettingsPage.AddRow(grid, "gprsSettings_tb_Password", SettingsPage.Text(nameof(GPRSSettingsViewModel.Password)));
            SettingsPage.AddRow(grid, "gprsSettings_tb_ServerIP", SettingsPage.Text(nameof(GPRSSettingsViewModel.ServerIp)));
            SettingsPage.AddRow(grid, "gprsSettings_tb_ServerPort", SettingsPage.Text(nameof(GPRSSettingsViewModel.ServerPort)));
            Content = grid;
        }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem(typeof(GPRSSettings).Name, "tvi_Device_GPRSSettings_Header");
        }
    }
}
