using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The device information page: model, serial number, firmware and last programming date,
    /// with the device's firmware update, memory read and copy of the device information.
    /// </summary>
    public class DeviceInformationView : UserControl
    {
        public DeviceInformationView(SwiftDevice device, ConnectionDataRecord optionalConnectionData = null)
        {
            Device = device;
            OptionalConnectionData = optionalConnectionData;
            var viewModel = new DeviceInformationViewModel(device)
            {
                Model = device.Configuration?.DeviceInformation ?? DeviceInformation.GetDeviceInfo(device.DeviceInfo)
            };
            DataContext = viewModel;

            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "infoAboutDevice_tb_ModelNumber", new TextBox { Text = device.ToString(), IsReadOnly = true });
            SettingsPage.AddRow(grid, "txtSerialNumber", new TextBox { Text = device.SerialNumber, IsReadOnly = true });
            SettingsPage.AddRow(grid, "Firmware", SettingsPage.Text("Model.FirmwareVersion", true));
            SettingsPage.AddRow(grid, "infoAboutDevice_tb_LastProgrammingDate", SettingsPage.Text("Model.LastProgrammedDate", true));
            if (optionalConnectionData != null)
            {
                SettingsPage.AddRow(grid, "Type_connection", new TextBox { Text = optionalConnectionData.ConnectionType + " " + optionalConnectionData.IPAddress, IsReadOnly = true });
            }
            SettingsPage.AddRow(grid, null, SettingsPage.Command("text_Update", nameof(DeviceInformationViewModel.UpdateFirmwareCommand))).IsEnabled = viewModel.SupportFirmware;
            SettingsPage.AddRow(grid, null, SettingsPage.Command("mi_ReadMemory", nameof(DeviceInformationViewModel.ReadMemoryCommand))).IsEnabled = viewModel.SupportMemory;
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
