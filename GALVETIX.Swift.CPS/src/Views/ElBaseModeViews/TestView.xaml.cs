/*
 * Hosts a MainTest control in a window and forwards two dependency properties to it. The
 * constructor builds a MainTest in test mode, sized to Root, and appends it to Root's children.
 * Afterwards, each change callback takes Root.Children[0] and, if it is a MainTest, pushes the new
 * device list or configuration into it. Otherwise the value is dropped.
 */
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for TestView.xaml
    /// </summary>
    public partial class TestView : Window
    {
        /// <summary>
        /// The default is null, and OnCheckDevice forwards only non-null lists, so assigning null
        /// never clears the child's devices.
        /// </summary>
        public static readonly DependencyProperty DevicesProperty =
            DependencyProperty.Register("Devices",
                typeof(List<SwiftDevice>),
                typeof(TestView),
                new FrameworkPropertyMetadata(null, OnCheckDevice));

        public List<SwiftDevice> Devices
        {
            get
            {
                return (List<SwiftDevice>)GetValue(DevicesProperty);
            }
            set
            {
                SetValue(DevicesProperty, value);

            }
        }
        /// <summary>
        /// Runs on each change of Devices and copies the new list reference into the hosted
        /// MainTest's DevicesConnected.
        /// </summary>
        private static void OnCheckDevice(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newValue = e.NewValue as List<SwiftDevice>;
            if (d is TestView window && newValue != null)
            {
                var testTools = window.Root.Children[0] as MainTest;
                if (testTools != null)
                {
                    testTools.DevicesConnected = newValue;
                }
            }
        }

        /// <summary>
        /// This default instance is created once in the static metadata and shared by every
        /// TestView that never sets the property.
        /// </summary>
        public static readonly DependencyProperty ChangeSwiftElConfigurationProperty =
            DependencyProperty.Register("ChangeSwiftElConfiguration",
                typeof(SwiftElConfiguration),
                typeof(TestView),
                new FrameworkPropertyMetadata(new SwiftElConfiguration(), OnCheck));
        public SwiftElConfiguration ChangeSwiftElConfiguration
        {
            get
            {
                return (SwiftElConfiguration)GetValue(ChangeSwiftElConfigurationProperty);
            }
            set
            {
                SetValue(ChangeSwiftElConfigurationProperty, value);

            }
        }
        /// <summary>
        /// Only SwiftElConfiguration is updated here. The StartHandler chosen in the constructor is
        /// not recomputed when the configuration changes later.
        /// </summary>
        private static void OnCheck(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newValue = e.NewValue as SwiftElConfiguration;
            if (d is TestView window && newValue != null)
            {
                var testTools = window.Root.Children[0] as MainTest;
                if (testTools != null)
                {
                    testTools.SwiftElConfiguration = newValue;
                }
            }
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        public TestView()
        {
            InitializeComponent();

           
            // FindResource throws on a missing key, so this null check only catches a resource
            // that is not a Style.
            var MainWindowStyle = FindResource("MainWindowStyle") as Style;
            if (MainWindowStyle != null)
            {
                Style = MainWindowStyle;
            }
            // StartHandler comes from the configuration as it stands during construction. It is
            // the first start handler cast to SwiftElHandler, or null if the list is null or
            // empty.
            MainTest tools = new MainTest
            {
                Height = Root.Height,
                Width = Root.Width,
                Name = "TestTools",
                StartHandler = ChangeSwiftElConfiguration.SwiftStartHandlers != null && ChangeSwiftElConfiguration.SwiftStartHandlers.Any()
                            ? (SwiftElHandler)ChangeSwiftElConfiguration.SwiftStartHandlers.First() : null,
                ModeTest = true,
            };
            // Add appends, so the callbacks reach this control through Children[0] only while Root
            // had no earlier children.
            this.Root.Children.Add(tools);
            
        }
    }
}
