using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The NRF radio page: data rate, channel (of the channels the radio has), power level, receiver
    /// sensitivity, address and its width.
    /// </summary>
    public class NrfSettingsView : UserControl
    {
        public NrfSettingsView(NrfSettingsBase settings)
        {
            DataContext = new NrfSettingsViewModel(settings);
            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "nrfSettings_tb_DataTransferRate", SettingsPage.Choice(nameof(NrfSettingsViewModel.DataTransferRate), typeof(NrfAirDataRate)));
            SettingsPage.AddRow(grid, "nrfSettings_tb_Channel", SettingsPage.Choice(nameof(NrfSettingsViewModel.Channel), nameof(NrfSettingsViewModel.Channels)));
            SettingsPage.AddRow(grid, "nrfSettings_tb_PowerLevel", SettingsPage.Choice(nameof(NrfSettingsViewModel.PowerLevel), typeof(NrfTxPower)));
            SettingsPage.AddRow(grid, "nrfSettings_tb_ReceiverSensitivity", SettingsPage.Choice(nameof(NrfSettingsViewModel.ReceiverSensitivity), typeof(NrfALnaGain)));
            SettingsPage.AddRow(grid, "nrfSettings_tb_Address", SettingsPage.Text(nameof(NrfSettingsViewModel.AddressModel)));
            SettingsPage.AddRow(grid, "nrfSettings_tb_AddressFieldWidth", SettingsPage.Choice(nameof(NrfSettingsViewModel.AddressFieldWidth), typeof(NrfAddressFieldWidth)));
            Content = grid;
        }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem(typeof(NrfSettingsBase).Name, "tvi_Device_NRFSettings_Header");
        }
    }
}
