using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// The test tools that TestView hosts: what is being tested (the event logic and its start
    /// handler) and the devices connected for the test. The region test with its map is the
    /// separate TestRegion tool (011).
    /// </summary>
    public class MainTest : UserControl
    {
        private readonly TextBlock m_configuration = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly ListBox m_devices = new ListBox { MinHeight = 80 };
        private List<SwiftDevice> m_devicesConnected = new List<SwiftDevice>();
        private SwiftElConfiguration m_swiftElConfiguration;

        public MainTest()
        {
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(m_configuration);
            panel.Children.Add(new TextBlock { Text = "Devices", Margin = new Thickness(0, 8, 0, 2) });
            panel.Children.Add(m_devices);
            Content = panel;
            refresh();
        }

        /// <summary>The handler the event logic starts with.</summary>
        public SwiftElHandler StartHandler { get; set; }

        /// <summary>True when the tools run as the test of an event logic.</summary>
        public bool ModeTest { get; set; }

        public SwiftElConfiguration SwiftElConfiguration
        {
            get { return m_swiftElConfiguration; }
            set
            {
                m_swiftElConfiguration = value;
                if (value != null && value.SwiftStartHandlers != null && value.SwiftStartHandlers.Any())
                    StartHandler = (SwiftElHandler)value.SwiftStartHandlers.First();
                refresh();
            }
        }

        public List<SwiftDevice> DevicesConnected
        {
            get { return m_devicesConnected; }
            set
            {
                m_devicesConnected = value ?? new List<SwiftDevice>();
                refresh();
            }
        }

        private void refresh()
        {
            m_configuration.Text = m_swiftElConfiguration == null
                ? string.Empty
                : string.Format("Events: {0}, modules: {1}, start handler: {2}",
                    m_swiftElConfiguration.Events.Count, m_swiftElConfiguration.Modules.Count,
                    StartHandler == null ? "-" : StartHandler.ToString());
            m_devices.ItemsSource = m_devicesConnected.Select(d => d.ToString()).ToList();
        }
    }
}
