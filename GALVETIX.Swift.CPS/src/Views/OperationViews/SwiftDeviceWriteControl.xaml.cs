/*
 * Writes a source device's Event Logic and device configuration to a chosen target device inside a
 * modal progress dialog. Execute checks the current device and lets the user pick a compatible
 * target through a filter predicate. It asks for confirmation when the target differs, then shows
 * the dialog. When the dialog loads, it reconnects and unlocks the target, runs write_task,
 * reports failures by exception type, and disconnects and closes in every path. write_task writes
 * Event Logic first, then the configuration, or resets the target when configuration is not
 * supported on both sides. WriteCloneDevice runs the same sequence synchronously without UI and
 * signals failures by throwing.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Common;
using GALVETIX.Common.Interfaces;
using GALVETIX.Localization;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Models.Security;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    /// <summary>
    /// Interaction logic for SwiftDeviceWriteControl.xaml
    /// </summary>
    public partial class SwiftDeviceWriteControl
    {
        /// <summary>
        /// Name of the Event Logic configuration file, passed to CreateMetadata so it is written
        /// along with the binary data.
        /// </summary>
        private readonly string m_elCfgFileName;
        private readonly SwiftDevice m_targetDevice;
        private readonly SwiftElConfiguration m_elConfiguration;
        /// <summary>
        /// True when the user picked a different device than the source; it selects the
        /// read-then-copy configuration path in write_task.
        /// </summary>
        private readonly bool m_cloneDevice;

        /// <summary>
        /// An Event Logic configuration is required whenever the source device supports Event
        /// Logic, otherwise ArgumentNullException is thrown; the write itself is deferred to the
        /// Loaded handler.
        /// </summary>
        private SwiftDeviceWriteControl(SwiftDevice device, SwiftElConfiguration elConfiguration, string elCfgFileName, SwiftDevice targetDevice, bool clone) : base(device, targetDevice, Properties.Resources.txtWritingDots)
        {
            m_elCfgFileName = elCfgFileName;
            if (device.SupportEventLogic != null && elConfiguration == null)
            {
                throw new ArgumentNullException("elConfiguration");
            }
            m_elConfiguration = elConfiguration;
            m_cloneDevice = clone;
            m_targetDevice = targetDevice;
            // The write runs from Loaded, so the device is not touched until the dialog is shown.
            Loaded += OnLoaded;

            InitializeComponent();
        }

        /// <summary>
        /// This is an async void event handler, so nothing may escape to a caller and the final
        /// catch takes every remaining exception. Rejection and cancellation end silently; render,
        /// configuration and connector failures show a warning; anything else is logged and shown
        /// as an error.
        /// </summary>
        private async void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // A fresh token source is created on each load; its token goes to reconnection,
            // unlocking and each background write task.
            Cts = new CancellationTokenSource();

            try
            {
                // If reconnection fails the user is told the device was not found and the method
                // returns, but the finally block still disconnects and closes the window.
                if (!m_targetDevice.Connected)
                {
                    if (!await m_targetDevice.ReconnectAsync(Cts.Token))
                    {
                        MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                        return;
                    }
                }

                // Writing proceeds only when unlocking returns true; otherwise control falls
                // straight through to finally.
                if (await DevicePasswordControl.UnlockDevice(m_targetDevice, Cts.Token))
                {
                    await write_task();
                }
            }
            catch (SwiftDeviceOperationRejectedException)
            {
            }
            catch (OperationCanceledException)
            {
            }
            catch (RenderException e)
            {
                Logger.WriteError("While translating Event Logic configuration to binary format a RenderException occurred.", e);
                MessageBoxManager.ShowWarning(Properties.Resources._msg_EventLogicConfigurationRenderError + Environment.NewLine + e.Message);
            }
            catch (Configurations.Exceptions.SwiftDeviceConfigurationException scEx)
            {
                Logger.WriteError(scEx.ToString());
                MessageBoxManager.ShowWarning(Properties.Resources._msg_deviceCfg_HasError + Environment.NewLine + scEx.Message);
            }
            catch (SwiftDeviceConnectorException sce)
            {
                string label = Properties.Resources._msg_FailedToWriteConfiguration;
                // HelperException may replace label by reference with a more specific message
                // before it is shown.
                HelperException.HandleSwiftDeviceException(sce, ref label);
                MessageBoxManager.ShowWarning(label + Environment.NewLine + sce.Message);
            }
            catch (Exception ex)
            {
                Logger.WriteError("An SwiftDeviceConnector threw an exception while writing a configuration.", ex);
                MessageBoxManager.ShowError(Properties.Resources._msg_FailedToWriteConfiguration + Environment.NewLine + ex.Message);
            }
            finally
            {
                // Runs on success, failure and early return alike, so the target is disconnected
                // in every path before the window closes.
                m_targetDevice.Disconnect();
                this.CloseWindow();
            }
        }

        /// <summary>
        /// Writes in two independent stages, Event Logic then configuration, and sets Result to
        /// true only if neither stage throws. A warning for an obsolete version or failed
        /// validation skips only the Event Logic write; the configuration stage still runs.
        /// </summary>
        private async Task write_task()
        {
            SwiftElMemberInfo memberInfo = m_targetDevice.SupportEventLogic;

            // Event Logic is written only when both source and target support it.
            if (Device.SupportEventLogic != null && memberInfo != null)
            {
                if (!SwiftElConfiguration.IsSupportedVersion(memberInfo.ElVersion))
                {
                    MessageBoxManager.ShowWarning(Properties.Resources._msg_EventLogicObsoleteConfiguration.FormatString(memberInfo.ElVersion));
                }
                else
                {
                    ValidationObjectInfo validationInfo;
                    // Renders the configuration to binary, bounded by the target's MaxBinarySize;
                    // validation problems come back through validationInfo.
                    var convertToData = m_elConfiguration.ToMessage(memberInfo.MaxBinarySize, out validationInfo);
                    if (validationInfo.IsValidly)
                    {
                        byte[] metadataArrayInfo = m_elConfiguration.CreateMetadata(m_elCfgFileName);

                        // Progress is reset before each background step, so the bar restarts for
                        // every stage.
                        ProgressCounter.Value = 0;
                        // Device I/O runs on a worker task off the UI thread; with StartNew the
                        // token only prevents a task that has not yet started.
                        await Task.Factory.StartNew(() =>
                        {
                            using (var ell = m_targetDevice.GetEventLogic())
                                ell.WriteEventLogic(convertToData, metadataArrayInfo, Progss);
                        }, Cts.Token);
                    }
                    else
                    {
                        // On failed validation the Event Logic is not written, and execution
                        // continues to the configuration stage.
                        Logger.WriteWarning(validationInfo);
                        MainWindowViewModel.ShowValidationResult(validationInfo);
                    }
                }
            }
            ///Configuration
            if (Device.SupportConfiguration != null && m_targetDevice.SupportConfiguration != null)
            {
                // The target's own configuration is read first and then receives the source's
                // settings through Copy.
                if (m_cloneDevice)
                {
                    ProgressCounter.Value = 0;
                    await Task.Factory.StartNew(() =>
                    {
                        using (var cfg = m_targetDevice.GetConfigurationCommands())
                            m_targetDevice.Configuration = cfg.ReadConfiguration();
                    }, Cts.Token);
                    // If the read-back configuration is unrecognised, nothing is copied into it
                    // and a warning is shown, yet that configuration is still written below.
                    if (!(m_targetDevice.Configuration is UnknownDeviceConfiguration))
                        m_targetDevice.Configuration.Copy(Device.Configuration);
                    else
                        MessageBoxManager.ShowWarning(Properties.Resources._msg_unsupportedDeviceConfiguration);
                }
                else
                {
                    // For the same device, the source configuration object itself is assigned and
                    // written.
                    m_targetDevice.Configuration = Device.Configuration;
                }

                // An empty password in the security settings is filled with the password of the
                // current connection before writing.
                SecuritySettingsBase securitySettings = m_targetDevice.Configuration.SecuritySettings;
                if (securitySettings != null && string.IsNullOrEmpty(securitySettings.Password))
                {
                    securitySettings.Password = m_targetDevice.Connection.Password;
                }

                ProgressCounter.Value = 0;
                await Task.Factory.StartNew(() =>
                {
                    using (var cfg = m_targetDevice.GetConfigurationCommands())
                        cfg.WriteConfiguration(m_targetDevice.Configuration);
                }, Cts.Token);
            }
            else
            {
                // Without configuration support on both devices, the target is only reset, for
                // example after an Event Logic-only write.
                m_targetDevice.SystemReset();
            }

            Result = true;
        }

        #region STATIC

        /// <summary>
        /// Synchronous, UI-free form of the write sequence. Failed validation, an unsupported Event
        /// Logic version and an unrecognised read-back configuration are raised as exceptions
        /// rather than shown, and progress is passed as null.
        /// </summary>
        public static void WriteCloneDevice(SwiftDevice sourceDev, SwiftDevice targetDev, SwiftElConfiguration sourceElConfiguration, string sourceElCfgFileName)
        {
            // Selects the read-then-copy configuration path below.
            bool updateAsNewCfg = true;
            ///Event logic
            bool cfgSupp = sourceDev.SupportConfiguration != null && targetDev.SupportConfiguration != null;

            SwiftElMemberInfo memberInfo = targetDev.SupportEventLogic;
            if (sourceDev.SupportEventLogic != null && memberInfo != null)
            {
                using (var el = targetDev.GetEventLogic())
                {
                    if (SwiftElConfiguration.IsSupportedVersion(memberInfo.ElVersion))
                    {
                        ValidationObjectInfo validationInfo;
                        // Unlike write_task, the size limit here comes from the opened Event Logic
                        // interface's ElInfo.
                        var convertToData = sourceElConfiguration.ToMessage(el.ElInfo.MaxBinarySize, out validationInfo);
                        if (validationInfo.IsValidly)
                        {
                            byte[] metaData = sourceElConfiguration.CreateMetadata(sourceElCfgFileName);
                            el.WriteEventLogic(convertToData, metaData, null);
                        }
                        else
                        {
                            Logger.WriteWarning(validationInfo);
                            throw new Exception(validationInfo.GetActualValidationMessage().ToString());
                        }
                    }
                    else
                    {
                        throw new Exception(Properties.Resources._msg_EventLogicObsoleteConfiguration.FormatString(memberInfo.ElVersion));
                    }
                }
            }
            ///Configuration
            if (cfgSupp)
            {
                using (var cfg = targetDev.GetConfigurationCommands())
                {
                    if (updateAsNewCfg)
                    {
                        targetDev.Configuration = cfg.ReadConfiguration();
                        if (targetDev.Configuration is UnknownDeviceConfiguration)
                        {
                            throw new Exception(Properties.Resources._msg_unsupportedDeviceConfiguration);
                        }
                        targetDev.Configuration.Copy(sourceDev.Configuration);
                    }
                    else
                        targetDev.Configuration = sourceDev.Configuration;

                    // The configuration is written while the same command object that read it is
                    // still open.
                    cfg.WriteConfiguration(targetDev.Configuration);
                }
            }
        }

        /// <summary>
        /// Entry point: rejects an unrecognised source device or configuration with a warning, then
        /// lets the user pick a target filtered by predicate and opens the write dialog. Exceptions
        /// while choosing are shown with the external-memory read failure message.
        /// </summary>
        internal static void Execute(SwiftDevice currentDevice, SwiftElConfiguration elConfiguration, string elCfgFileName, ConfigurationTabView activeTab)
        {
            if (string.IsNullOrEmpty(currentDevice.DeviceGroup) || currentDevice is SwiftUnknownDevice)
            {
                MessageBoxManager.ShowWarning(Properties.Resources._msg_unsupportedDevice);
                return;
            }
            if (currentDevice.Configuration is UnknownDeviceConfiguration)
            {
                MessageBoxManager.ShowWarning(Properties.Resources._msg_unsupportedDeviceConfiguration);
                return;
            }

            Predicate<SwiftDevice> predicate = device =>
            {
                //Devices was not recognized is it can not be returned
                if (string.IsNullOrEmpty(device.DeviceGroup) || device is SwiftUnknownDevice)
                    return false;
                //Device must be of the same family, configurations will be the same supported for EL
                if (!currentDevice.DeviceGroup.SequenceEqual(device.DeviceGroup))
                    return false;
                // A candidate must be recognised, share the source's DeviceGroup, and share
                // configuration or Event Logic support with it. For example, a target with only
                // Event Logic is rejected when the source lacks Event Logic.
                if (device.SupportConfiguration == null && device.SupportEventLogic == null)
                    return false;
                bool canReadEl = currentDevice.SupportEventLogic != null && device.SupportEventLogic != null;
                if (!(currentDevice.SupportConfiguration != null && device.SupportConfiguration != null) && !canReadEl)
                    return false;
                return true;
            };

            try
            {
                // A null wrapper or a null device inside it ends the operation without writing
                // anything.
                var chooseDeviceWrapper = GetDeviceAsync(ChooseDeviceWindowMode.WriteCloneDevice, predicate, currentDevice.Connection, activeTab?.OptionalConnectionData);

                if (chooseDeviceWrapper == null)
                    return;

                var targetDevice = chooseDeviceWrapper.SwiftDevice;
                if (targetDevice == null)
                    return;

                bool changedTarget = false;
                // Differing DeviceInfo means another device was picked: the user must confirm, and
                // the dialog then takes the clone path.
                if (!targetDevice.DeviceInfo.Equals(currentDevice.DeviceInfo))
                {
                    var res = MessageBoxManager.ShowWarningReq(Properties.Resources.WriteCfgToAnotherDevice);
                    if (res != true)
                        return;

                    changedTarget = true;
                }

                var view = new SwiftDeviceWriteControl(currentDevice, elConfiguration, elCfgFileName, targetDevice, changedTarget);
                // The dialog is modal, so Execute returns only after the write dialog closes.
                view.ShowDialog(Base.MainApplicationWindow as DependencyObject, view.ControlTitle, false, false, false, true);
            }
            catch (SwiftDeviceOperationRejectedException)
            {
            }
            catch (OperationCanceledException)
            {
            }
            catch (SwiftDeviceConnectorException sce)
            {
                string msg = string.Empty;
                if (HelperException.HandleSwiftDeviceException(sce, ref msg))
                    MessageBoxManager.ShowError(msg);
                else
                {
                    Logger.WriteError(sce.ToString());
                    MessageBoxManager.ShowError(Properties.Resources._msg_FailedToReadExternalMemory);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteError(exc.ToString());
                MessageBoxManager.ShowError(Properties.Resources._msg_FailedToReadExternalMemory);
            }
        }

        #endregion
    }
}
