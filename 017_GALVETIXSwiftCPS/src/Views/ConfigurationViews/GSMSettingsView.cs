using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The GSM page: the phone number SMS go to and the numbers of voice calls.
    /// </summary>
    public class GSMSettingsView : UserControl
    {
        public GSMSettingsView(GSMSettings settings)
        {
            DataContext = settings;
            Grid grid = SettingsPage.CreateGrid();
            SettingsPage.AddRow(grid, "gsmSettings_tb_SmsPhoneNumber", SettingsPage.Text(nameof(GSMSettings.SmsTargetPhoneNumber)));
            var voiceNumbers = new ItemsControl();
            voiceNumbers.ItemsSource = settings.VoiceConnPhoneNumbers;
            SettingsPage.AddRow(grid, "gsmSettings_tb_VoicePhoneNumbers", voiceNumbers);
            Content = grid;
        }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem(typeof(GSMSettings).Name, "tvi_Device_GSMSettings_Header");
        }
    }
}
