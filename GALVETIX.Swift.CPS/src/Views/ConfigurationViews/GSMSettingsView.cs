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
            // One row a voice number; the device block holds as many as the array.
            for (int i = 0; i < (settings.VoiceConnPhoneNumbers?.Length ?? 0); i++)
            {
                SettingsPage.AddRow(grid, i == 0 ? "gsmSettings_tb_VoicePhoneNumbers" : null,
                    SettingsPage.Text(nameof(GSMSettings.VoiceConnPhoneNumbers) + "[" + i + "]"));
            }
            Content = grid;
        }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem(typeof(GSMSettings).Name, "tvi_Device_GSMSettings_Header");
        }
    }
}
