/*
 * A modal firmware-update window, opened through the static ShowDialog, which gathers local
 * devices for USB and empty lists for LAN and OTAP, then builds and shows the window on the
 * dispatcher. The constructor wraps each device that supports firmware update in a UI model named
 * by its index. It also reopens the input rows and sets the title suffix for the connection type,
 * and copies AllowDeviceModeChange into AlowMode. Radio buttons pick one model by that index name,
 * and closing the window disposes the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using DataGrid = System.Windows.Controls.DataGrid;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Interaction logic for UpdateFirmwareWindowView.xaml
    /// </summary>
    public partial class UpdateFirmwareWindowView
    {

        /// <summary>
        /// Bindable flag with a default of false, set from UserSettings.AllowDeviceModeChange in
        /// the constructor.
        /// </summary>
        public static readonly DependencyProperty AlowModeProperty =
            System.Windows.DependencyProperty.Register(
                "AlowMode",
                typeof(bool),
                typeof(UpdateFirmwareWindowView), new FrameworkPropertyMetadata(false));

        public bool AlowMode
        {
            get { return (bool)GetValue(AlowModeProperty); }
            set { SetValue(AlowModeProperty, value); }
        }

        internal UpdateFirmwareWindowView(ConnectionEnum filtr, List<SwiftDevice> listDevices)
        {
            InitializeComponent();
            // The DataContext must already be an UpdateFirmwareWindowViewModel after
            // InitializeComponent, or the cast throws.
            UpdateFirmwareWindowViewModel instance = (UpdateFirmwareWindowViewModel)DataContext;

            foreach (var device in listDevices)
            {
                if (device.SupportFirmwareUpdate != null)
                {
                    // The name is the count before adding, so models are named "0", "1", "2" in
                    // order; ToggleButton_OnChecked compares radio button tags against these
                    // names.
                    var uiModel = new UpdateFirmwareWindowUIModel(device) { Name = instance.UiModels.Count.ToString() };
                    instance.UiModels.Add(uiModel);
                }
            }

            var style = FindResource("MainWindowStyleUnderWindow") as Style;
            if (style != null) Style = style;

            // All optional rows start collapsed; the switch below restores the ones a connection
            // type needs with Auto-sized new GridLength().
            IpAddressField.Height = new GridLength(0);
            LanDeviceTypeField.Height = new GridLength(0);
            OtapDeviceTypeField.Height = new GridLength(0);
            RadioIdField.Height = new GridLength(0);
            Owner = System.Windows.Application.Current.MainWindow;
            Closed += UpdateFirmwareWindowView_Closed;
            AlowMode = UserSettings.AllowDeviceModeChange;
            // USB adds only " USB" to the title, LAN adds " LAN" plus the IP and device type rows,
            // and OTAP adds " OTAP" followed by the remote connection type, plus three rows.
            switch (filtr)
            {
                case ConnectionEnum.USB:
                    Title += " USB";
                    break;
                case ConnectionEnum.LAN:
                    IpAddressField.Height = new GridLength(); ;
                    Title += " LAN";
                    LanDeviceTypeField.Height = new GridLength();
                    break;
                case ConnectionEnum.OTAP:
                    Title += ExtensionMethods.FormatString(" OTAP {0}", UserSettings.Current.RemoteConnectionType);
                    IpAddressField.Height = new GridLength();
                    OtapDeviceTypeField.Height = new GridLength();
                    RadioIdField.Height = new GridLength();
                    break;
            }
        }


        public static void ShowDialog(ConnectionEnum connectionType)
        {

            List<SwiftDevice> devices = null;
            switch (connectionType)
            {
                case ConnectionEnum.LAN:
                    devices = new List<SwiftDevice>();
                    break;
                case ConnectionEnum.USB:
                    // USB asks for local devices without a predicate; an empty result shows a
                    // message and returns before any window is created.
                    devices = Proxy.SwiftDeviceConnectorProxy.GetLocalDevices(null);
                    if (!devices.Any())
                    {
                        MessageBoxManager.ShowInfo(Properties.Resources._msg_NoConnectedDevices);
                        return;
                    }
                    break;
                case ConnectionEnum.OTAP:
                    devices = new List<SwiftDevice>();
                    break;
                default:
                    break;

            }

            // Dispatcher.Invoke is synchronous, so the caller waits until the modal window has
            // closed.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                UpdateFirmwareWindowView window = new UpdateFirmwareWindowView(connectionType, devices);
                window.ShowDialog();
            });

        }


        private void UpdateFirmwareWindowView_Closed(object sender, EventArgs e)
        {
            // Unsubscribes first so the handler runs once, then disposes the view model only if
            // DataContext still holds one.
            Closed -= UpdateFirmwareWindowView_Closed;
            
            UpdateFirmwareWindowViewModel viewModel = this.DataContext as UpdateFirmwareWindowViewModel;
            if (viewModel != null)
            {
                viewModel.Dispose();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Clears NeedToUpdate on every UI model whose name differs from the checked button's Tag
        /// and leaves the matching one unchanged. For example, Tag "1" clears models "0" and "2".
        /// </summary>
        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            RadioButton button = sender as RadioButton;
            UpdateFirmwareWindowViewModel instance = this.DataContext as UpdateFirmwareWindowViewModel;
            if (button != null &&  instance != null && instance.UiModels != null)
            {
                foreach (var uiModel in instance.UiModels)
                {
                    if (uiModel.Name != button.Tag.ToString())
                    {
                        uiModel.NeedToUpdate = false;
                    }
                }
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox box = sender as ComboBox;
            // Update is disabled only when the sender is a ComboBox with no ItemsSource; any other
            // case enables it.
            if (box != null && box.ItemsSource == null)
            {
                Update.IsEnabled = false;
            }
            else
            {
                Update.IsEnabled = true;
            }
        }
    }
}
