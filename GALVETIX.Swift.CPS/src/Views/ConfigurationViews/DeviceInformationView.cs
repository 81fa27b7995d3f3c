using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The device information page: the model, codeplug and firmware version and last programming
    /// date of the configuration (else of the device), with the device's firmware update and memory
    /// read where it supports them, and the copy of the device information.
    /// </summary>
    public class DeviceInformationView : UserControl
    {
        public DeviceInformationView(SwiftDevice device, ConnectionDataRecord optionalConnectionData = null)
        {
            Device = device;
            OptionalConnectionData = optionalConnectionData;
            DataContext = new DeviceInformationViewModel(device)
            {
                Model = device.Configuration?.DeviceInformation ?? DeviceInformation.GetDeviceInfo(device.DeviceInfo)
            };

            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "infoAboutDevice_tb_ModelNumber", SettingsPage.Text("Model.DeviceUid", true));
            SettingsPage.AddRow(grid, "infoAboutDevice_tb_ConfiguratorVersion", SettingsPage.Text("Model.CodeplugVersion", true));
            SettingsPage.AddRow(grid, "text_FirmwareVersion", SettingsPage.Text("Model.FirmwareVersion", true));
            SettingsPage.AddRow(grid, "infoAboutDevice_tb_LastProgrammingDate", SettingsPage.Text("Model.LastProgrammedDate", true));
            SettingsPage.AddRow(grid, null, SettingsPage.Command("text_Update", nameof(DeviceInformationViewModel.UpdateFirmwareCommand)))
                .SetBinding(IsEnabledProperty, nameof(DeviceInformationViewModel.SupportFirmware));
            SettingsPage.AddRow(grid, null, SettingsPage.Command("mi_ReadMemory", nameof(DeviceInformationViewModel.ReadMemoryCommand)))
                .SetBinding(IsEnabledProperty, nameof(DeviceInformationViewModel.SupportMemory));
            SettingsPage.AddRow(grid, null, SettingsPage.Command("mi_copyToClipboard", nameof(DeviceInformationViewModel.CopyToClipboard)));
            Content = grid;
        }

        public SwiftDevice Device { get; private set; }

        public ConnectionDataRecord OptionalConnectionData { get; private set; }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem("DeviceInformation", "text_InfoAboutDevice");
        }
    }
}
