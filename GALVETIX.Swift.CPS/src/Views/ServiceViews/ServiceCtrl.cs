using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Views.ConfigurationViews;
using GALVETIX.Swift.CPS.Views.OperationViews;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using WPFFolderBrowser;

namespace GALVETIX.Swift.CPS.Views.ServiceViews
{
    /// <summary>
    /// The service page of a device: the operations the device supports, each a button: download
    /// its log files, dump its external memory, update its firmware, switch the boot mode of an OB
    /// device.
    /// </summary>
    public class ServiceCtrl : UserControl
    {
        private readonly SwiftDevice m_device;

        public ServiceCtrl(SwiftDevice device)
        {
            m_device = device;
            var panel = new StackPanel { Margin = new Thickness(10) };
            if (device.SupportLogging != null)
            {
                panel.Children.Add(button("LogFilesRead", readLogs));
            }
            if (device.SupportExternalMemory != null)
            {
                panel.Children.Add(button("mi_ReadMemory", () => SwiftDeviceReadExtMemControl.Execute(m_device)));
            }
            if (device.SupportFirmwareUpdate != null)
            {
                panel.Children.Add(button("mi_UpdateFirmware_ToolTip", () => SwiftDeviceUpdateFwControl.Execute(m_device)));
            }
            if (device.Client is SwiftObXcmpTcpClient)
            {
                panel.Children.Add(button("OB_BootMode", () => new SwiftDeviceBootModeControl(m_device).ShowDialog(this, GALVETIX.Swift.CPS.Properties.Resources.OB_BootMode)));
            }
            Content = panel;
        }

        /// <summary>The device tab the page belongs to.</summary>
        public ConfigurationTabView ParentConfigTabView { get; set; }

        internal static TreeViewItem GeTreeViewItem()
        {
            return SettingsPage.TreeItem("Service", "mi_Service_Header");
        }

        private void readLogs()
        {
            var dialog = new WPFFolderBrowserDialog();
            if (dialog.ShowDialog(Window.GetWindow(this)) == true)
            {
                SwiftDeviceReadLogsControl.Execute(m_device, dialog.FileName);
            }
        }

        private static Button button(string textKey, System.Action action)
        {
            var result = new Button { HorizontalAlignment = HorizontalAlignment.Left, MinWidth = 160, Margin = new Thickness(0, 3, 0, 3), Padding = new Thickness(8, 2, 8, 2) };
            new ResourcesBindingExtension { ResourceKey = textKey }.SetBinding(result, ContentControl.ContentProperty);
            result.Click += (s, e) => action();
            return result;
        }
    }
}
