/*
 * Installs a firmware chosen by the user on a device and then checks that the device comes back
 * running it. Execute lets the user pick a firmware, builds a second device object for that
 * firmware with the current serial number, and asks for confirmation when the connection type or
 * event-logic version may not carry over. It then connects that object over the same connection
 * and shows this control. OnLoaded reconnects, unlocks, runs UpdateFirmware on a background task,
 * and disconnects the second device object. After a one-second pause it polls with
 * looking_for_device, which alone sets Result. Its finally block disconnects, reports not-found
 * when Result is still false, and closes the window.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Views.ConfigurationViews;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using static GALVETIX.Common.Base;


namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    using Logger = GALVETIX.Swift.CPS.Logging.Logger;
    /// <summary>
    /// Логика взаимодействия для SwiftDeviceUpdateFwControl.xaml
    /// </summary>
    public partial class SwiftDeviceUpdateFwControl : SwiftDeviceOperationControl
    {
        private readonly SwiftFirmware m_firmware;
        /// <summary>
        /// Device object built from the new firmware's device info and connected in Execute;
        /// disconnected here after the update and again in finally.
        /// </summary>
        private readonly SwiftDevice m_fwDevice;

        #region Construct

        public SwiftDeviceUpdateFwControl(SwiftDevice device, SwiftFirmware firmware, SwiftDevice fwDevice)
            : base(device, null, Properties.Resources.updateFirmwaresWindow_Title)
        {
            m_firmware = firmware;
            m_fwDevice = fwDevice;

            Loaded += OnLoaded;

            InitializeComponent();
        }

        private async void OnLoaded(object sender, System.Windows.RoutedEventArgs routedEventArgs)
        {
            // Its token is passed to reconnecting, unlocking, the update task, the delays and the
            // polling, so one cancel stops any of them.
            Cts = new CancellationTokenSource();

            try
            {
                if (await Device.ReconnectAsync(Cts.Token))
                {
                    if (await DevicePasswordControl.UnlockDevice(Device, Cts.Token))
                    {
                        await Task.Factory.StartNew(update_device_task, Cts.Token);
                        // Casting to object compares by reference, bypassing any == or != overload
                        // on the Client type.
                        if ((object)m_fwDevice.Client != null)
                        {
                            m_fwDevice.Disconnect();
                        }

                        #region Reconnects

                        // Waits one second before the first poll for the device.
                        await Task.Delay(1000, Cts.Token);
                        await looking_for_device();

                        #endregion Reconnects
                    }
                }
                else
                {
                    MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (SwiftDeviceConnectorException e)
            {
                string message = String.Empty;
                if (HelperException.HandleSwiftDeviceException(e, ref message))
                {
                    MessageBoxManager.ShowError(message);
                }
                else
                {
                    Logger.WriteError(e.ToString());
                    MessageBoxManager.ShowError(Properties.Resources._msg_FailedToUpdateFirmware);
                }
                // The finally block still runs after this return, so fwDevice is disconnected and,
                // with Result not set, the not-found message may follow the error.
                return;
            }
            catch (Exception e)
            {
                Logger.WriteError("Exception occurred on UpdateFirmware().", e);
                MessageBoxManager.ShowError(Properties.Resources._msg_FailedToUpdateFirmware);
                return;
            }
            finally
            {
                if ((object)m_fwDevice.Client != null)
                {
                    m_fwDevice.Disconnect();
                }
                // Result becomes true only in looking_for_device, so a failed unlock, a cancel or
                // a device that never answers all end here.
                if (!Result)
                {
                    MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                }

                this.CloseWindow();
            }
        }

        private void update_device_task()
        {
            Device.UpdateFirmware(m_firmware, Progss);
        }

        /// <summary>
        /// Asks on the device's connection, up to seven times a second apart, until the device
        /// answers with the new firmware and its own serial number; then Result is true and the
        /// success is told.
        /// </summary>
        private async Task looking_for_device()
        {
            // Polls over the original device's connection, which the new firmware device object
            // was also connected to in Execute.
            var connection = Device.Connection;
            for (int i = 0; i < 7 && !Result; i++)
            {
                var info = await SwiftUnknownDevice.GetDeviceAsync(connection, -1, Cts.Token);
                // The serial numbers are compared element by element with SequenceEqual rather
                // than by reference.
                if (info != null
                    && info.FirmwareId == m_firmware.FirmwareId
                    && info.SerialNumber.SequenceEqual(Device.DeviceInfo.SerialNumber))
                {
                    Result = true;
                    MessageBoxManager.ShowInfo(string.Format(Properties.Resources._msg_FirmwareOnDeviceWasSuccessfullyUpdated,
                        SwiftDevice.GetDeviceName(m_firmware.DeviceUid)));
                    return;
                }
                await Task.Delay(1000, Cts.Token);
            }
        }

        #endregion Construct

        #region Logic

        #endregion Logic

        #region Charge

        /// <summary>
        /// Async void: nothing awaits it, and every check returns early without showing the
        /// control.
        /// </summary>
        internal static async void Execute(SwiftDevice device)
        {
            var fwDlg = new UpdateFirmwareWindowView(device);
            var fwDlgResult = fwDlg.ShowDialog();
            // ShowDialog returns a nullable bool, so both false and null count as a cancel.
            if (fwDlgResult != true)
            {
                return;
            }

            var firmware = fwDlg.SelectedFirmware;

            // SwiftDevice.Create picks the device type from the firmware's device info; a
            // SwiftUnknownDevice result is refused below.
            SwiftDevice fwDevice = SwiftDevice.Create(firmware.GetDeviceInfo(device.DeviceInfo.SerialNumber));


            //Check supported devices and customization
            if (fwDevice is SwiftUnknownDevice)
            {
                MessageBoxManager.ShowInfo(Properties.Resources._msg_unsupportedDevice);
                return;
            }

            #region Check firmware connection

            // Warns when the current connection type is not among the interfaces of the firmware's
            // device type; the user may still go on.
            if (!fwDevice.GetInterfaces().ToList().Contains(device.Connection.GetType()))
            {
                var showWarn = MessageBoxManager.ShowWarningReq(Properties.Resources._msg_updateFirmware_warn_device_connection_lost);
                if (showWarn != true)
                {
                    return;
                }
            }

            // A failed connect is only logged and shown; execution continues to the version check
            // and the update.
            try
            {
                await fwDevice.ConnectAsync(device.Connection, CancellationToken.None);
            }
            catch (Exception e)
            {
                Logger.WriteError(e.ToString());
                MessageBoxManager.ShowError(e.Message);
            }

            #endregion Check firmware connection

            #region Check ElVersion

            // A null SupportEventLogic skips the check for that device.
            var elInfoDevice = fwDevice.SupportEventLogic;
            var elInfoCurrent = device.SupportEventLogic;
            // && binds tighter than ||, so each device info is checked on its own; one reads
            // fwDevice.SupportEventLogic, the other device.SupportEventLogic.
            if (elInfoDevice != null && !SwiftElConfiguration.IsSupportedVersion(elInfoDevice.ElVersion) ||
                elInfoCurrent != null && !SwiftElConfiguration.IsSupportedVersion(elInfoCurrent.ElVersion))
            {
                var isSupportedData = MessageBoxManager.ShowWarningReq(string.Format(Properties.Resources._msg_EventLogicUnsupportedVersionWarning,
                                                                            device.DeviceInfo.FirmwareId,
                                                                            firmware.DeviceInformation.FirmwareId));
                if (isSupportedData != true)
                {
                    return;
                }
            }

            #endregion Check ElVersion

            // The update itself starts only when this control is loaded.
            var vm = new SwiftDeviceUpdateFwControl(device, firmware, fwDevice);
            vm.ShowDialog(MainApplicationWindow, vm.ControlTitle, isCloseButtonHidden: true);
        }

        #endregion Charge
    }
}
