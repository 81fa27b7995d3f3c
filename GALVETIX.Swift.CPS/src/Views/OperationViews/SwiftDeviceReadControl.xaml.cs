/*
 * Reads a device's configuration and, where supported, its event logic data in a modal dialog,
 * then parses the event logic into a configuration and configurator info. Execute lets the user
 * choose a device through a filter, and ExecuteReadDev opens the dialog. The dialog's OnLoaded
 * runs read_device_task, disconnects, reports errors and parses the bytes into m_el and m_info.
 * When event logic data is missing or cannot be parsed, ImportSample lets the user load a sample
 * file or creates a new configuration. ExecuteReadDev returns the device, m_el and m_info only
 * when the dialog set Result.
 */
namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    using Logger = GALVETIX.Swift.CPS.Logging.Logger;
    using Helpers;
    using Logging;
    using System.Threading.Tasks;
    using System.Windows;
    using Configurations;
    using static GALVETIX.Common.Base;
    using DeviceConnectors;
    using DeviceConnectors.Devices;
    using DeviceConnectors.Devices.StmF2Core.Dfu;
    using DeviceConnectors.Exceptions;
    using EL;
    using DeviceConnectors.Objects;
    using EL.Objects;
    using Properties;
    using UIModels;
    using System;
    using Common.Enums;
    using Microsoft.Win32;
    using DeviceConnectors.Commands.El;
    using DeviceConnectors.Commands;
    using Models;
    using WpfControls.ExtensionMethods;

    public partial class SwiftDeviceReadControl
    {
        /// <summary>
        /// Event logic configuration parsed from the device or supplied by ImportSample.
        /// ExecuteReadDev returns it, and it can stay null.
        /// </summary>
        private SwiftElConfiguration m_el;
        private SwiftConfiguratorInfo m_info;

        private SwiftDeviceReadControl(SwiftDevice device)
            // ReSharper disable once IntroduceOptionalParameters.Local
            : base(device, null, GALVETIX.Swift.CPS.Properties.Resources.txtReadingDots)
        {
            Loaded += OnLoaded;
            InitializeComponent();
        }

        /// <summary>
        /// Reads the configuration into Device.Configuration when the device supports it, then
        /// reads the event logic bytes when the device's EL version is supported. It returns null
        /// when there is no readable event logic, or on rejection, cancellation or a missing device
        /// file. Other exceptions go on to OnLoaded.
        /// </summary>
        private async Task<byte[]> read_device_task()
        {
            try
            {
                if (Device.SupportConfiguration != null)
                {
                    // The progress counter is reset before each of the two stages.
                    ProgressCounter.Value = 0;

                    await Task.Factory.StartNew(() =>
                        {
                            // The commands object is disposed as soon as the configuration is
                            // read, before the event logic stage starts.
                            using (SwiftConfigurationCommands conf = Device.GetConfigurationCommands())
                            {
                                Device.Configuration = conf.ReadConfiguration();
                            }

                        }, Cts.Token);
                }

                SwiftElMemberInfo elInfo = Device.SupportEventLogic;

                if (elInfo != null && SwiftElConfiguration.IsSupportedVersion((int)elInfo.ElVersion))
                {
                    ProgressCounter.Value = 0;

                    // The await is inside the using block, so the event logic client is disposed
                    // only after ReadEventLogic finishes.
                    using (SwiftElBase elSwiftClient = Device.GetEventLogic())
                    {
                        return await Task.Factory
                            .StartNew(() =>
                            {
                                // Read configuration from device.
                                return elSwiftClient.ReadEventLogic(Progss);
                            }, Cts.Token);
                    }
                }
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceOperationRejectedException)
            {
            }
            catch (System.OperationCanceledException)
            {
            }
            catch (DeviceConnectors.Exceptions.SwiftFtpDeviceFileNotFoundException e)
            {
                //Ignore
                Logger.WriteWarning(e.ToString());
            }

            return null;
        }

        private async void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            byte[] resultData = null;
            // Cts has to exist before the read starts, because read_device_task passes its token
            // to each worker task.
            Cts = new System.Threading.CancellationTokenSource();
            System.Exception hasError = null;

            try
            {
                resultData = await read_device_task();
            }
            catch (System.Exception ex)
            {
                hasError = ex;
            }
            finally
            {
                // Disconnects whether the read succeeded, failed or was cancelled.
                Device.Disconnect();
            }

            // Cancellation is checked before errors, so a cancelled read closes the window with no
            // message and Result left false.
            if (Cts.IsCancellationRequested)
            {
                this.CloseWindow();
                return;
            }

            // An error occurred while reading the configuration from the device 
            if (hasError != null)
            {
                // Default message. HandleSwiftDeviceException may replace it with a more specific
                // one, and exceptions it does not recognise are logged.
                string msg = GALVETIX.Swift.CPS.Properties.Resources._msg_FailedToReadConfiguration;

                if (hasError is SwiftDeviceConnectorException sec)
                {
                    if (!HelperException.HandleSwiftDeviceException(sec, ref msg))
                    {
                        Logger.WriteError(hasError.ToString());
                    }
                }
                else
                {
                    Logger.WriteError(hasError.ToString());
                }

                MessageBoxManager.ShowError(msg);
                
                this.CloseWindow();
                return;
            }

            // An unknown configuration only produces a warning; processing continues and can still
            // end with Result true.
            if (Device.Configuration is UnknownDeviceConfiguration)
            {
                MessageBoxManager.ShowWarning(GALVETIX.Swift.CPS.Properties.Resources._msg_unsupportedDeviceConfiguration);
            }

            // Process EL
            var elInfo = Device.SupportEventLogic;

            if (elInfo != null)
            {
                // resultData is null when read_device_task found no supported event logic or
                // swallowed an error.
                if (resultData != null)
                {
                    try
                    {
                        // ReadConfiguratorInfo acts as a first check; its value is then
                        // overwritten through the out parameter of ReadMetadata.
                        m_info = SwiftElConfiguration.ReadConfiguratorInfo(resultData);

                        if (m_info != null)
                        {
                            m_el = SwiftElConfiguration.ReadMetadata(
                                resultData,
                                out m_info,
                                out var unknownElements);
                            
                            // Unknown elements are logged one per line and reported to the user
                            // once, but the parsed configuration is still kept.
                            if (unknownElements?.Count > 0)
                            {
                                Logger.WriteWarning($"File '{m_info}' contains unknown elements.");
                                foreach (var unknownElement in unknownElements)
                                {
                                    Logger.WriteWarning(unknownElement);
                                }

                                MessageBoxManager.ShowWarning(
                                    Properties.Resources._msg_EventLogicConfigurationContainsUnknownNodes);
                            }
                        }
                        else
                        {
                            MessageBoxManager.ShowWarning(Properties.Resources._tip_gprsSettings_Password);

                            // Without configurator info, the user is offered a sample file in
                            // place of the device data.
                            ImportSample(ref m_el, out m_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError($"EL Configuration metadata corrupted.", ex);

                        MessageBoxManager.ShowError(Properties.Resources._tip_gprsSettings_Password);

                        // Any parse failure falls back to ImportSample, just as missing
                        // configurator info does.
                        ImportSample(ref m_el, out m_info);
                    }
                }
                else if (SwiftElConfiguration.IsSupportedVersion((int)elInfo.ElVersion))
                {
                    // The device supports this event logic version but returned no data, so a
                    // sample is offered.
                    MessageBoxManager.ShowInfo(Properties.Resources._tip_gprsSettings_Password);

                    ImportSample(ref m_el, out m_info);
                }
                else
                {
                    // An unsupported EL version only produces a warning with that version number;
                    // m_el and m_info stay null.
                    MessageBoxManager.ShowWarning(
                        Properties.Resources._msg_EventLogicObsoleteConfiguration.FormatString(elInfo.ElVersion));
                }
            }

            // Result is set even when no event logic was read, so callers get the device with null
            // m_el and m_info.
            Result = true;
            this.CloseWindow();
        }

        /// <summary>
        /// Fills cfg from a user-chosen .swr or .xml file, or creates a new event logic
        /// configuration when none results; info is set only when a new one is created. Example: if
        /// the user cancels the dialog while cfg is null, CreateNewElConfiguration supplies both
        /// cfg and info. If the user picks a readable file, cfg is loaded and info stays null.
        /// </summary>
        private static void ImportSample(ref SwiftElConfiguration cfg, out SwiftConfiguratorInfo info)
        {
            info = null;
            var openFileDialog = new OpenFileDialog();

            if (System.IO.Directory.Exists(UserSettings.SamplesFolderFullName))
            {
                openFileDialog.InitialDirectory = UserSettings.SamplesFolderFullName;
            }

            openFileDialog.Filter =
                "Configuration files (*.swr, *.xml)|*.swr;*.xml"
                + "|Configuration files (*.swr)|*.swr"
                + "|Configuration files (*.xml)|*.xml";

            if (System.IO.Directory.Exists(UserSettings.SamplesFolderFullName))
            {
                openFileDialog.InitialDirectory = UserSettings.SamplesFolderFullName;
            }

            if (openFileDialog.ShowDialog() == true)
            {
                // Reading and validating configuration file
                var xml = HelpLoadXML.ReadSettingsToXElement(openFileDialog.FileName);

                if (xml != null)
                {
                    cfg = HelpLoadXML.ReadEl(xml);
                }
            }

            // A cfg that came in non-null is kept when the dialog is cancelled or the file cannot
            // be read. A null from ReadEl still leads to a new configuration.
            if (cfg == null)
            {
                cfg = HelpLoadXML.CreateNewElConfiguration(out info);
            }
        }

        internal static Tuple<SwiftDeviceWrapper, SwiftElConfiguration, SwiftConfiguratorInfo> Execute(
            bool isResetPassword = false,
            string title = null)
        {
            // The mode passed to device selection depends on whether this is a password reset.
            var chooseDeviceWindowModel = isResetPassword
                ? ChooseDeviceWindowMode.ResetPassword
                : ChooseDeviceWindowMode.ReadConfiguration;

            // Devices without a group are never offered, and Stm32DfuDevice instances are hidden
            // unless advanced mode is on. The type is compared exactly, so a subclass of it would
            // pass.
            Predicate<SwiftDevice> predicate = device =>
            {
                if (string.IsNullOrEmpty(device.DeviceGroup))
                {
                    return false;
                }

                if (!RuntimeSettings.Instance.IsAdvanceMode && device.GetType() == typeof(Stm32DfuDevice))
                {
                    // Do not support DFU in a simple mode.
                    // In advanced mode it is possible to change the bootstrap bootloader of the device.
                    // Changing the bootstrap boot loader is complicated and I think it should not appear in a simple mode.
                    // In a simple mode, the user can only change the user application.
                    return false;
                }

                return true;
            };

            try
            {
                // Getting device
                SwiftDeviceWrapper devWrapper = GetDeviceAsync(
                    chooseDeviceWindowModel,
                    predicate,
                    null,
                    null,
                    isResetPassword,
                    title);

                // For a password reset, choosing the device is the whole job, so null is returned
                // even when a device was chosen.
                if (isResetPassword)
                {
                    // This operation is initiated on a ResetPassword command, so it will not be need any reading here.
                    return null;
                }

                // Getting configuration
                return ExecuteReadDev(devWrapper);
            }
            catch (GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceOperationRejectedException)
            {
            }
            catch (System.OperationCanceledException)
            {
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceConnectorException exc)
            {
                string msg = string.Empty;

                // A recognised connector error shows its own message and returns at once;
                // otherwise the error is logged and a generic read failure message is shown.
                if (HelperException.HandleSwiftDeviceException(exc, ref msg))
                {
                    MessageBoxManager.ShowError(msg);

                    return null;
                }

                Logger.WriteError(exc.ToString());

                MessageBoxManager.ShowError(GALVETIX.Swift.CPS.Properties.Resources._msg_FailedToReadExternalMemory);
            }
            catch (Exception exc)
            {
                Logger.WriteError(exc.ToString());

                MessageBoxManager.ShowError(GALVETIX.Swift.CPS.Properties.Resources._msg_FailedToReadExternalMemory);
            }

            return null;
        }

        /// <summary>
        /// Returns null for a missing device, an unknown device type, or a dialog that closed
        /// without setting Result.
        /// </summary>
        internal static Tuple<SwiftDeviceWrapper, SwiftElConfiguration, SwiftConfiguratorInfo> ExecuteReadDev(
            SwiftDeviceWrapper devWrapper)
        {
            var device = devWrapper?.SwiftDevice;

            if (device == null)
            {
                return null;
            }

            //Check for unknown device type
            if (device is SwiftUnknownDevice)
            {
                MessageBoxManager.ShowInfo(GALVETIX.Swift.CPS.Properties.Resources._msg_unsupportedDevice);

                return null;
            }

            var deviceReadControl = new SwiftDeviceReadControl(device);

            deviceReadControl.ShowDialog(
                MainApplicationWindow,
                deviceReadControl.ControlTitle,
                false,
                false,
                false,
                true);

            if (deviceReadControl.Result)
            {
                // A new wrapper around the device carries over the caller's
                // OptionalConnectionData.
                SwiftDeviceWrapper devWrapperResult = new SwiftDeviceWrapper(deviceReadControl.Device);
                devWrapperResult.OptionalConnectionData = devWrapper.OptionalConnectionData;

                return new Tuple<SwiftDeviceWrapper, SwiftElConfiguration, SwiftConfiguratorInfo>(
                    devWrapperResult,
                    deviceReadControl.m_el,
                    deviceReadControl.m_info);
            }

            return null;
        }
    }
}
