/*
 * A modal window for picking a device, opened through the static ShowDialog, which chooses a
 * private constructor by connection type. Every constructor chains to the mode constructor, which
 * collapses all input rows and hides the local device grid. Each variant then reopens only the
 * rows it needs, or fills the view model's device list for USB. Windows are built and shown on the
 * application dispatcher, and the selected device is read from the view model after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Converters;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.EL.Objects;
using DataGrid = System.Windows.Controls.DataGrid;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Interaction logic for ChooseDeviceWindowView.xaml
    /// </summary>
    public partial class ChooseDeviceWindowView
    {
        /// <summary>
        /// DataContext belongs to the dispatcher thread, so a call from any other thread reads it
        /// synchronously through Dispatcher.Invoke; an InvalidCastException follows if DataContext
        /// is not a ChooseDeviceWindowViewModel.
        /// </summary>
        public ChooseDeviceWindowViewModel ViewModel
        {
            get
            {
                bool isDispatcherThread = System.Windows.Application.Current.Dispatcher.CheckAccess();
                ChooseDeviceWindowViewModel vm = null;
                if (!isDispatcherThread)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        vm = (ChooseDeviceWindowViewModel)DataContext;
                    });
                }
                else
                {
                    vm = (ChooseDeviceWindowViewModel) DataContext;
                }
                return vm;
            }
        }

        private ChooseDeviceWindowView(ChooseDeviceWindowMode mode)
        {
            InitializeComponent();
            var style = FindResource("MainWindowStyleUnderWindow") as Style;
            if (style != null) Style = style;

            // A zero height hides each optional row; the chained constructors restore a row with
            // new GridLength(), which is Auto-sized.
            IpAddressField.Height = new GridLength(0);
            LanDeviceTypeField.Height = new GridLength(0);
            OtapDeviceTypeField.Height = new GridLength(0);
            RadioIdField.Height = new GridLength(0);
            LocalDevicesGrid.Visibility = Visibility.Hidden;


            // Only the read and write modes set button captions and the title, for example the
            // read caption followed by the current connection type; other modes keep the XAML
            // defaults.
            switch (mode)
            {
                case ChooseDeviceWindowMode.ReadConfiguration:
                    OtapConnectButton.Content = Properties.Resources.mi_ReadConfig;
                    LanConnectButton.Content = Properties.Resources.mi_ReadConfig;
                    Title =
                        ExtensionMethods.FormatString("{0} {1}", Properties.Resources.mi_ReadConfig,
                            UserSettings.Current.ConnectionType);
                    break;
                case ChooseDeviceWindowMode.WriteConfiguration:
                    OtapConnectButton.Content = Properties.Resources.mi_WriteConfig;
                    LanConnectButton.Content = Properties.Resources.mi_WriteConfig;
                    Title =
                        ExtensionMethods.FormatString("{0} {1}", Properties.Resources.mi_WriteConfig,
                            UserSettings.Current.ConnectionType);
                    break;
            }
            Owner = System.Windows.Application.Current.MainWindow;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Lets the view model react to the window going away; see
            // ChooseDeviceWindowView_Unloaded.
            Unloaded += ChooseDeviceWindowView_Unloaded;
        }

        /// <summary>
        /// LAN variant: shows the IP address and LAN device type rows.
        /// </summary>
        private ChooseDeviceWindowView(ChooseDeviceWindowMode mode, IPAddress ipAddress) : this(mode)
        {
            IpAddressField.Height = new GridLength();
            LanDeviceTypeField.Height = new GridLength();
        }

        /// <summary>
        /// OTAP variant: appends the remote gateway type's description to the title and shows the
        /// IP address, OTAP device type and radio id rows.
        /// </summary>
        private ChooseDeviceWindowView(ChooseDeviceWindowMode mode, RemoteIpGateTypes remoteConnectionType): this(mode)
        {
            Title +=  ExtensionMethods.FormatString(" {0}", EnumHelper.Description(remoteConnectionType));
            IpAddressField.Height = new GridLength();
            OtapDeviceTypeField.Height = new GridLength();
            RadioIdField.Height = new GridLength();
        }

        /// <summary>
        /// USB variant: shows the local device grid and copies into the view model only the devices
        /// the mode can use.
        /// </summary>
        private ChooseDeviceWindowView(ChooseDeviceWindowMode mode, List<SwiftDevice> listDevices) : this(mode)
        {
            
            LocalDevicesGrid.Visibility = Visibility.Visible;
            if (listDevices != null && listDevices.Count > 0)
            {
                switch (mode)
                {
                    case ChooseDeviceWindowMode.ReadConfiguration:
                    case ChooseDeviceWindowMode.WriteConfiguration:
                        foreach (var device in listDevices)
                        {
                            var el = device.SupportEventLogic;

                            // A device qualifies for configuration either through its
                            // configuration support or through event logic whose version
                            // SwiftElConfiguration accepts.
                            if (device.SupportConfiguration != null || (el != null && SwiftElConfiguration.IsSupportedVersion((int)el.ElVersion)))
                            {
                                ViewModel.ConnectedDevices.Add(device);
                            }
                        }
                        break;
                    case ChooseDeviceWindowMode.ReadExternalMemory:
                        foreach (var device in listDevices)
                        {
                            if (device.SupportExternalMemory != null)
                            {
                                ViewModel.ConnectedDevices.Add(device);
                            }
                        }
                        break;
                    default:
                        foreach (var device in listDevices)
                        {
                            ViewModel.ConnectedDevices.Add(device);
                        }
                        break;

                }
               
            }
            // Checked after loading, so a null or empty list, or one where the filter rejected
            // every device, shows the message and closes the window at once.
            this.Loaded += (a, d) =>
            {
                if (ViewModel.ConnectedDevices.Count == 0)
                {
                    MessageBoxManager.ShowInfo(Properties.Resources._msg_NoConnectedDevices);
                    Close();
                }
            };
        }

        
        /// <summary>
        /// Returns the device selected in the dialog, or null when no window was shown; with
        /// returnOne set, a single matching USB device is returned without any dialog.
        /// </summary>
        public static SwiftDevice ShowDialog(ConnectionEnum connectionType, ChooseDeviceWindowMode windowMode, bool returnOne, SwiftDevice currentDevice)
        {

            ChooseDeviceWindowView window = null;
            switch (connectionType)
            {
                case ConnectionEnum.LAN:
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        window = new ChooseDeviceWindowView(windowMode, UserSettings.Current.IpAddress);
                        window.ShowDialog();
                    });
                    break;
                case ConnectionEnum.USB:
                    Predicate<SwiftDevice> predicate = null;
                    // Only writing filters devices: a device needs a non-empty DeviceGroup that
                    // also equals currentDevice's group when one is given. For example, with a
                    // current group "A", devices in group "B" or with no group are dropped.
                    if (windowMode == ChooseDeviceWindowMode.WriteConfiguration)
                    {
                        predicate = delegate(SwiftDevice device)
                        {

                            bool isPossible = !string.IsNullOrEmpty(device.DeviceGroup);
                            if (isPossible && currentDevice != null)
                            {
                                isPossible = device.DeviceGroup == currentDevice.DeviceGroup;
                            }

                            return isPossible;
                        };
                    }
                    // The device query runs on the calling thread, before anything is marshalled
                    // to the dispatcher.
                    List<SwiftDevice> localDevices = Proxy.SwiftDeviceConnectorProxy.GetLocalDevices(predicate);
                    // The non-short-circuit & gives the same result as && here because both
                    // operands are plain bools.
                    if (localDevices.Count == 1 & returnOne)
                        return localDevices.First();

                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        // With no devices only a message is shown and window stays null, so the
                        // method returns null.
                        if (!localDevices.Any())
                        {
                            MessageBoxManager.ShowInfo(Properties.Resources._msg_NoConnectedDevices);
                            return;
                        }

                        
                        window = new ChooseDeviceWindowView(windowMode, localDevices);

                        window.ShowDialog();
                    });
                    break;
                case ConnectionEnum.OTAP:
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        window = new ChooseDeviceWindowView(windowMode, UserSettings.Current.RemoteConnectionType);
                        window.ShowDialog();
                    });
                    break;
                default:
                    break;

            }
            // Reads the selection through ViewModel after the modal call has returned; window is
            // null for an unhandled connection type or an empty USB list.
            return  window != null ? window.ViewModel.SelectedDevice : null;
        }

        

        private void ChooseDeviceWindowView_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel.WindowClosed();
        }

        /// <summary>
        /// Any change of selection in the grid ends the dialog, so clicking a row counts as the
        /// choice.
        /// </summary>
        private void DataGrid_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A null (indeterminate) or false IsChecked does nothing; only a true value sets
        /// DialogResult and closes.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (Xxx.IsChecked.HasValue)
            {
                if (Xxx.IsChecked.Value)
                {
                    DialogResult = true;
                    Close();
                }
            }
        }
    }
}
