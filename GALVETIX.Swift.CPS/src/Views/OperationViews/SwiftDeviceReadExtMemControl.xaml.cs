/*
 * Dumps a device's external memory into a user-chosen folder inside a modal dialog that can be
 * cancelled after confirmation. Execute asks for the folder and shows the control. OnLoaded
 * reconnects, unlocks the device, runs MemoryDump on a worker task with a progress reporter, and
 * always disconnects and closes. AllowClose decides whether the window may close: once the work
 * has ended it allows closing freely; otherwise it asks the user, and a confirmed cancel
 * disconnects the device and cancels Cts. m_processCancelled then keeps the failure that follows
 * from showing as an error.
 */
using System.Threading.Tasks;
using System.Windows;
using GALVETIX.SLM.CustomModels.Annotations;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.WpfControls.Controls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Common.Helpers;
using System;
using System.Threading;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    using Logger = GALVETIX.Swift.CPS.Logging.Logger;
    public partial class SwiftDeviceReadExtMemControl : IWindowClosing
    {
        private readonly string m_folderPath;
        /// <summary>
        /// Time of the last close prompt. It starts at MinValue and is compared against a 300 ms
        /// interval to hold back repeated prompts.
        /// </summary>
        private DateTime m_lastConfirmAllowCloseDate = DateTime.MinValue;
        /// <summary>
        /// Set when the user confirms cancelling; it suppresses error message boxes from the
        /// interrupted dump.
        /// </summary>
        private bool m_processCancelled;
        /// <summary>
        /// Set by OnLoaded's finally, so that AllowClose returns true without a prompt once the
        /// work has ended.
        /// </summary>
        private bool m_exitWithoutConfirm;

        private SwiftDeviceReadExtMemControl(
            [NotNull] SwiftDevice device,
            [NotNull] string folderPath)
            // ReSharper disable once IntroduceOptionalParameters.Local
            : base(device, null, GALVETIX.Swift.CPS.Properties.Resources.txtReadingDots)
        {
            m_folderPath = folderPath;

            Loaded += OnLoaded;

            InitializeComponent();
        }

        private async void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            Cts = new CancellationTokenSource();
            // The same token drives the progress reporter, the reconnect, the unlock and the
            // worker task; disconnect cancels it.
            var progress = new SwiftIterationsProgress(ProgressHandler, Cts.Token);

            Progss = progress;

            try
            {
                if (await Device.ReconnectAsync(Cts.Token))
                {
                    // When unlocking fails, nothing is shown here and Result stays false.
                    if (await DevicePasswordControl.UnlockDevice(Device, Cts.Token, null))
                    {
                        await Task.Factory.StartNew(() =>
                        {
                            Device.SupportDeviceDump.MemoryDump(m_folderPath, progress);
                        }, Cts.Token);

                        // A dump that returns after cancellation was requested still leaves Result
                        // false, so no success message appears.
                        Result = !Cts.IsCancellationRequested;
                    }
                }
                else
                {
                    MessageBoxManager.ShowInfo(GALVETIX.Swift.CPS.Properties.Resources._msg_device_NotFound);
                }
            }
            catch (GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceOperationRejectedException)
            {
            }
            catch (OperationCanceledException)
            {
            }
            catch (SwiftDeviceConnectorException ex)
            {
                string errorMessage = string.Empty;

                if (HelperException.HandleSwiftDeviceException(ex, ref errorMessage))
                {
                    if (!m_processCancelled)
                    {
                        MessageBoxManager.ShowError(errorMessage);
                    }
                }
                else
                {
                    Logger.WriteError(ex.ToString());

                    if (!m_processCancelled)
                    {
                        MessageBoxManager.ShowError(GALVETIX.Swift.CPS.Properties.Resources._msg_FailedToReadExternalMemory);
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMessage = string.Empty;

                // File system errors from writing the dump get a specific message keyed by the
                // operation name; anything else is logged and reported as a generic failure.
                if (HelperException.HandleFileSystemException(ex, ref errorMessage, "ReadExternalMemoryToFile"))
                {
                    if (!m_processCancelled)
                    {
                        MessageBoxManager.ShowError(errorMessage);
                    }
                }
                else
                {
                    Logger.WriteError(ex.ToString());

                    if (!m_processCancelled)
                    {
                        MessageBoxManager.ShowError(GALVETIX.Swift.CPS.Properties.Resources._msg_FailedToReadExternalMemory);
                    }
                }
            }
            finally
            {
                // This finally runs on every path, including a failed reconnect.
                disconnect();

                m_exitWithoutConfirm = true;

                this.CloseWindow();
            }
        }

        /// <summary>
        /// Disconnects the device and cancels Cts, swallowing any exception from either step. This
        /// lets it run again from AllowClose after OnLoaded has already called it.
        /// </summary>
        private void disconnect()
        {
            try
            {
                Device?.Disconnect();
            }
            catch
            {
            }

            try
            {
                Cts?.Cancel();
            }
            catch
            {
            }
        }

        internal static void Execute(SwiftDevice device)
        {
            // The folder dialog is disposed only after the memory dialog has closed and any
            // success message has been shown.
            using (var folderBrowserDialog = new FolderBrowserDialogCustom())
            {
                if (folderBrowserDialog.ShowDialog() != true)
                {
                    return;
                }

                var control = new SwiftDeviceReadExtMemControl(device, folderBrowserDialog.SelectedPath);

                control.ShowDialog(
                    MainApplicationWindow,
                    control.ControlTitle,
                    false,
                    false,
                    false,
                    true);

                if (control.Result)
                {
                    MessageBoxManager.ShowInfo(
                        Properties.Resources._msg_ExternalMemoryFromDeviceWasSuccessfullySavedToFolder.FormatString(
                            folderBrowserDialog.SelectedPath));
                }
            }
        }

        /// <summary>
        /// Returns true to let the window close. While the dump is running it asks the user to
        /// confirm: Yes marks the process cancelled and disconnects, while No or no answer keeps
        /// the window open.
        /// </summary>
        public override bool AllowClose()
        {
            if (m_exitWithoutConfirm)
            {
                disconnect();

                return true;
            }

            // Check for minimal time elapsed after the last request
            // to confirm the closing of the window
            if (!m_lastConfirmAllowCloseDate.TimeExpired(300, DateInterval.Millisecond))
            {
                return false;
            }

            string winTitle = this.GetWindowTitle();

            if (string.IsNullOrWhiteSpace(winTitle))
            {
                winTitle = GALVETIX.Swift.CPS.Properties.Resources.txtCancelOperationTitle;
            }

            var messageBoxState = GALVETIX.Common.Base.MessageBox.ShowMessage(
                Properties.Resources.txtDoYouWantCancelOperationQuery,
                winTitle,
                EnumMsgIcons.Warning,
                EnumMessageDialogMode.Modal,
                EnumMsgBtns.YesNo,
                this);

            // Recorded after the prompt returns, whatever the answer.
            m_lastConfirmAllowCloseDate = DateTime.Now;

            // A null Result is treated like No.
            if (messageBoxState.Result != null)
            {
                if (messageBoxState.Result.Value)
                {
                    // Clicked "Yes", the user forcibly cancelled operation
                    m_processCancelled = true;

                    disconnect();

                    return true;
                }
            }

            return false;
        }
    }
}
