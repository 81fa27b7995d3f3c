/*
 * Lets the user connect to Swift devices over LAN or OTAP, choose firmware for each, and flash the
 * first device flagged for update. The constructor reloads the firmware list through the proxy.
 * Each connect command awaits the proxy under m_cts and passes the device to ProcessConnect, which
 * keeps one UpdateFirmwareWindowUIModel per serial number. UpdateFirmwareOnAllSelected checks
 * compatibility, asks for confirmation and closes the window. It then flashes and polls for the
 * device on a background task while the shared busy indicator shows progress. Dispose disposes
 * every UI model.
 */
using static GALVETIX.Common.Base;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Proxy;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.MessageBox;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.EL.Objects;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.ViewModels
{
    using Logger = GALVETIX.Swift.CPS.Logging.Logger;
    public class UpdateFirmwareWindowViewModel : IDisposable
    {
        /// <summary>
        /// Non-null only while a connect call is being awaited; both connect commands use that as
        /// their can-execute condition.
        /// </summary>
        private CancellationTokenSource m_cts;
        private ICommand m_updateCommand;
        private ICommand m_connectLanCommand;
        private ICommand m_connectOtapCommand;
        #region Properties

        
        public UpdateFirmwareWindowViewModel()
        {
            // Reloads the firmware list through the proxy each time a view model is built, before
            // any device model is added.
            SwiftDeviceConnectorProxy.ReLoadFirmwares();
        }
        public ObservableCollection<UpdateFirmwareWindowUIModel> UiModels { get; } = new ObservableCollection<UpdateFirmwareWindowUIModel>();

        #endregion Properties

        #region ConnectLan

        public ICommand ConnectLanCommand
        {
            get
            {
                if (m_connectLanCommand == null)
                {
                    m_connectLanCommand = new DelegateCommand(async () =>
                    {
                        // A missing address is reported as an error dialog owned by this view
                        // model, and the command simply returns.
                        if (UserSettings.Current.IpAddress == null)
                        {
                            GALVETIX.Common.Base.MessageBox.ShowDialogErrorMessage(Resources.txtInvalidIPAddress, this);
                            return;
                        }

                        SwiftDevice device;
                        // The source is already disposed when the using block ends, so m_cts is
                        // cleared right after, which re-enables both connect commands.
                        using (m_cts = new CancellationTokenSource())
                        {
                            device = await SwiftDeviceConnectorProxy.LanConnect(m_cts);
                        }

                        m_cts = null;

                        // ProcessConnect ignores a null device, so a failed connect adds nothing.
                        ProcessConnect(device);
                    }, () => m_cts == null);
                }

                return m_connectLanCommand;
            }
        }

        #endregion

        #region ConnectOtap

        public ICommand ConnectOtapCommand
        {
            get
            {
                if (m_connectOtapCommand == null)
                {
                    m_connectOtapCommand = new DelegateCommand(async () =>
                    {
                        if (UserSettings.Current.IpAddress == null)
                        {
                            GALVETIX.Common.Base.MessageBox.ShowDialogErrorMessage(Resources.txtInvalidIPAddress, this);
                            return;
                        }

                        SwiftDevice device;

                        using (m_cts = new CancellationTokenSource())
                        {
                            device = await SwiftDeviceConnectorProxy.OtapConnect(m_cts);
                        }

                        m_cts = null;

                        ProcessConnect(device);
                    }, () => m_cts == null);
                }

                return m_connectOtapCommand;
            }
        }

        #endregion

        private void ProcessConnect(SwiftDevice device)
        {
            if (device == null)
                return;

            if (UserSettings.Current.IpAddress == null)
            {
                GALVETIX.Common.Base.MessageBox.ShowDialogErrorMessage(Resources.txtInvalidIPAddress, this);
                return;
            }

            // Devices that expose no firmware-update support get an info message and are not
            // listed.
            if (device.SupportFirmwareUpdate == null)
            {
                MessageBoxManager.ShowInfo(Resources._msg_DeviceNotSupportFirmwareUpdating);

                return;
            }

            // Serial numbers are compared byte by byte, so connecting the same unit again replaces
            // its earlier entry instead of adding a second one.
            UpdateFirmwareWindowUIModel uiModel = UiModels.FirstOrDefault(fm => fm.ConnectionInterface.DeviceInfo.SerialNumber.SequenceEqual(device.DeviceInfo.SerialNumber));
            if (uiModel != null)
            {
                UiModels.Remove(uiModel);
            }

            // Name is the list count before the add; e.g. with two models already listed, the new
            // one is named "2".
            UpdateFirmwareWindowUIModel newModel = new UpdateFirmwareWindowUIModel(device)
            {
                Name = UiModels.Count.ToString()
            };

            UiModels.Add(newModel);
        }

        #region UpdateFirmwareOnAllSelected

        public ICommand UpdateFirmwareOnAllSelectedCommand
        {
            get
            {
                if (m_updateCommand == null)
                {
                    // Can run only when some model needs an update and some model has a firmware
                    // selected; the two conditions may be met by different models.
                    m_updateCommand = new DelegateCommand<Window>(UpdateFirmwareOnAllSelected, 
                        () => UiModels?.Any(uiModel => uiModel.NeedToUpdate) == true && UiModels.Any(uiModel => uiModel.SelectedFirmware != null));
                }

                return m_updateCommand;
            }
        }

        /// <summary>
        /// Processes only the first model whose NeedToUpdate is set; any other flagged models stay
        /// as they are.
        /// </summary>
        private void UpdateFirmwareOnAllSelected(Window updateFirmwareWindow)
        {
            var uiModel = UiModels.FirstOrDefault(i => i.NeedToUpdate);
            if (uiModel == null)
                return;

            var device = uiModel.ConnectionInterface;
            var firmware = uiModel.SelectedFirmware;
            // Builds the device this unit would become with the chosen firmware, using the
            // firmware's device info for the same serial number; a null or unknown result stops
            // the update.
            var newDevice = SwiftDevice.Create(firmware.GetDeviceInfo(device.DeviceInfo.SerialNumber));
            if (newDevice == null || newDevice is SwiftUnknownDevice)
            {
                MessageBoxManager.ShowInfo(Resources._msg_unsupportedDevice);

                return;
            }
            // If the target device type does not list the current connection type among its
            // interfaces, the user must confirm a connection-lost warning before going on.
            if (!newDevice.GetInterfaces().ToList().Contains(device.Connection.GetType()))
            {
                if (MessageBoxManager.ShowWarningReq(Resources._msg_updateFirmware_warn_device_connection_lost) != true)
                {
                    return;
                }
            }

            var deviceEl = device.SupportEventLogic;
            var newDeviceEl = newDevice.SupportEventLogic;
            // Warns when the event-logic version of either the current or the target device is not
            // supported by SwiftElConfiguration; both firmware ids go into the message.
            if (deviceEl != null && !SwiftElConfiguration.IsSupportedVersion((int)deviceEl.ElVersion)
                || newDeviceEl != null && !SwiftElConfiguration.IsSupportedVersion((int)newDeviceEl.ElVersion))
            {
                if (MessageBoxManager.ShowWarningReq(string.Format(Resources._msg_EventLogicUnsupportedVersionWarning, device.DeviceInfo.FirmwareId, firmware.FirmwareId)) != true)
                {
                    return;
                }
            }

            var deviceName = SwiftDevice.GetDeviceName(firmware.DeviceUid);
            SwiftBusyIndicatorManager.Instance.BusyIndicatorTitle = string.Format(Resources._msg_FirmwareUpdatingOn, deviceName);

            SwiftBusyIndicatorManager.Instance.BusyIndicatorProgress = 0;

            // Converts progress to a percentage, e.g. 50 of 200 gives 25; 100L keeps the
            // multiplication in long, and any exception, such as from a zero ProgressMax, is
            // swallowed so the update continues.
            var progress = new SwiftProgress(e =>
            {
                try
                {
                    SwiftBusyIndicatorManager.Instance.BusyIndicatorProgress = (int)(e.Progress * 100L / e.ProgressMax);
                }
                catch (Exception)
                {
                }
            });

            SwiftBusyIndicatorManager.Instance.IsBusy = true;

            // Closes the window on the UI thread before the long work starts; from here on the
            // busy indicator shows progress.
            Application.Current.Dispatcher.Invoke(updateFirmwareWindow.Close);

            // The flashing runs on a separate task, and this method returns without waiting for
            // it.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var connection = device.Connection;
                    // If the connect fails, an error is shown and the task returns; the finally
                    // block still clears the busy flag and disconnects.
                    if (!device.Connect(connection))
                    {
                        MessageBoxManager.ShowError(Resources._msg_device_noResponse);
                        return;
                    }

                    device.UpdateFirmware(firmware, progress);

                    // Disconnects before polling for the device again on the same connection
                    // below.
                    device.Disconnect();

                    // Polls up to seven times, waiting the client's TimeOut before each try; a
                    // match needs the selected firmware id and the same serial number.
                    for(int i = 0; i < 7; i++)
                    {
                        Thread.Sleep(((ClientBase)device.Client).TimeOut);
                        SwiftDevice info = null;
                        try
                        {
                            // A lookup that throws counts as not found for this round, so polling
                            // continues.
                            var found = SwiftUnknownDevice.GetDevice(connection, -1);
                            info = found == null ? null : SwiftDevice.Create(found);
                        }
                        catch (Exception )
                        {                            
                        }

                        if (info != null
                            && info.DeviceInfo.FirmwareId == firmware.FirmwareId
                            && info.DeviceInfo.SerialNumber.SequenceEqual(device.DeviceInfo.SerialNumber))
                        {
                            MessageBoxManager.ShowInfo(string.Format(Resources._msg_FirmwareOnDeviceWasSuccessfullyUpdated, deviceName));
                            return;
                        }
                    }

                    // Reached only when none of the seven polls matched.
                    MessageBoxManager.ShowInfo(Resources._msg_device_NotFound);
                }
                catch (Exception e)
                {
                    Logger.WriteError("Exception occurred on UpdateFirmware().", e);
                    MessageBoxManager.ShowError(Resources._msg_FailedToUpdateFirmware);
                }
                finally
                {
                    // Runs after early returns and exceptions as well, so the indicator is cleared
                    // and the device disconnected in every case.
                    SwiftBusyIndicatorManager.Instance.IsBusy = false;

                    device.Disconnect();
                }
            });
        }

        #endregion UpdateFirmwareOnAllSelected

        #region IDisposable Support

        /// <summary>
        /// Set once disposal has run, so later Dispose calls do nothing.
        /// </summary>
        private volatile bool m_disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposedValue)
            {
                if (disposing)
                {
                    if (UiModels != null)
                    {
                        // Models are disposed only on the explicit Dispose path; the collection
                        // itself is not cleared.
                        foreach (var model in UiModels)
                        {
                            model.Dispose();
                        }
                    }
                }

                m_disposedValue = true;
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
