using System.Windows.Controls;
using GALVETIX.Swift.Configurations.Models.Gpio;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The pins page: one row a pin of the device with its settings.
    /// </summary>
    public class PinsSettingView : UserControl
    {
        public PinsSettingView(SwiftDevice device, GpiosSettingsBase settings)
        {
            Settings = settings;
            Content = new DataGrid
            {
                ItemsSource = settings?.Pios,
                AutoGenerateColumns = true,
                CanUserAddRows = false,
                CanUserDeleteRows = false,
                Margin = new System.Windows.Thickness(10)
            };
        }

        public GpiosSettingsBase Settings { get; private set; }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem(typeof(GpiosSettingsBase).Name, "PinSettings_Header");
        }
    }
}
