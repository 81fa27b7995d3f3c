using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models.RS232;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The page of one serial port (the first or second RS232, or RS485): speed, parity, stop bits,
    /// character length, time-out, guard time and the largest data unit.
    /// </summary>
    public class RS232SettingView : UserControl
    {
        public RS232SettingView(RS232SettingsBase settings)
        {
            Settings = settings;
            DataContext = new RS232SettingViewModel(settings);
            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "rs232Settings_tb_BaudRate", SettingsPage.Choice("BaudRate", typeof(RS232BaudRate)));
            SettingsPage.AddRow(grid, "rs232Settings_tb_ParityType", SettingsPage.Choice("ParityType", typeof(RS232ParityType)));
            SettingsPage.AddRow(grid, "rs232Settings_tb_NumberOfStopBits", SettingsPage.Choice("NumberOfStopBits", typeof(RS232NumberOfStopBits)));
            SettingsPage.AddRow(grid, "rs232Settings_tb_CharacterLength", SettingsPage.Choice("CharacterLength", typeof(RS232CharacterLength)));
            SettingsPage.AddRow(grid, "rs232Settings_tb_Timeout", SettingsPage.Text(nameof(RS232SettingViewModel.TimeOut)));
            SettingsPage.AddRow(grid, "rs232Settings_tb_TimeGuard", SettingsPage.Text(nameof(RS232SettingViewModel.TimeGuard)));
            SettingsPage.AddRow(grid, "rs232Settings_tb_MaxPDUSize", SettingsPage.Text(nameof(RS232SettingViewModel.MaxPduSize)));
            Content = grid;
        }

        /// <summary>The port the page edits; its PortNumber tells the tree entry it belongs to.</summary>
        public RS232SettingsBase Settings { get; private set; }

        /// <summary>
        /// The tree entry of the port with the given number (0 and 1 the RS232 ports, 2 RS485).
        /// </summary>
        internal static TreeViewItem GeTreeViewItem(int portNumber)
        {
            return SettingsPage.TreeItem("RS232Settings" + portNumber, "tvi_Device_RS232Settings_Header");
        }

        internal static TreeViewItem GeTreeViewItem()
        {
            return GeTreeViewItem(0);
        }
    }
}
