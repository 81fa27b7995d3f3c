/*
 * Reads the device's log files into a chosen folder inside a modal dialog and lets the user stop
 * the read through a confirmation dialog. Execute builds the control with the device and folder
 * and shows it. OnLoaded reconnects, unlocks, runs the read on a background task, then always
 * disconnects and closes the window itself. AllowClose decides whether the window may close. It
 * shares several fields with OnLoaded: m_exitWithoutConfirm lets OnLoaded's own close pass,
 * m_processCancelled silences errors after a user cancel, and m_confirmCloseDlg lets a finished
 * read dismiss a still-open confirmation.
 */
using System;
using System.Threading;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Views.ConfigurationViews;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    using Logger = GALVETIX.Swift.CPS.Logging.Logger;
    /// <summary>
    /// Логика взаимодействия для SwiftDeviceReadLogsControl.xaml
    /// </summary>
    public partial class SwiftDeviceReadLogsControl : SwiftDeviceOperationControl, IWindowClosing
    {
        private readonly string m_path;
        /// <summary>
        /// Set only when the user confirms the cancel, so errors caused by that cancel are not
        /// shown as failures.
        /// </summary>
        private bool m_processCancelled;
        private bool m_exitWithoutConfirm;
        /// <summary>
        /// Starts at MinValue, so the first close request is never held back by the time check in
        /// AllowClose.
        /// </summary>
        private DateTime m_lastConfirmAllowCloseDate = DateTime.MinValue;
        /// <summary>
        /// Set once GetLogFiles has returned, so AllowClose then lets the window close whatever the
        /// user answered.
        /// </summary>
        private bool m_isFinal;
        /// <summary>
        /// Kept while the confirmation is open, so OnLoaded can close it if the read finishes while
        /// the user is still deciding.
        /// </summary>
        private ConfirmCancelDlg m_confirmCloseDlg;

        #region Construct

        private SwiftDeviceReadLogsControl(SwiftDevice device, string path)
            : base(device, null, Properties.Resources.txtReadingDots)
        {
            m_path = path;

            // The work starts on Loaded rather than in the constructor, after InitializeComponent,
            // so it runs with the control already placed in its window.
            Loaded += OnLoaded;

            InitializeComponent();
        }

        private async void OnLoaded(object sender, System.Windows.RoutedEventArgs routedEventArgs)
        {
            // A new source on each load; AllowClose and disconnect cancel the read through this
            // same Cts.
            Cts = new CancellationTokenSource();
            var progress = new SwiftIterationsProgress(ProgressHandler, Cts.Token);
            Progss = progress;

            try
            {
                if (await Device.ReconnectAsync(Cts.Token))
                {
                    var loggingDevice = Device.SupportLogging;
                    if (await DevicePasswordControl.UnlockDevice(Device, Cts.Token))
                    {
                        // GetLogFiles is synchronous, so it runs on a thread-pool task to keep the
                        // UI free; the token given to StartNew only stops the task from starting,
                        // so a running read sees cancellation through the progress object.
                        await System.Threading.Tasks.Task.Factory.StartNew(
                            () =>
                                {
                                    loggingDevice.GetLogFiles(m_path, progress);
                                },
                                Cts.Token);
                        // A read that returns after the user confirmed a cancel still gives Result
                        // false.
                        Result = !Cts.IsCancellationRequested;
                        m_isFinal = true;
                    }
                    // Runs whether or not unlocking succeeded, closing any confirmation left open
                    // by a read that finished first.
                    m_confirmCloseDlg?.CloseWindow();
                    m_confirmCloseDlg = null;
                }
                else
                {
                    MessageBoxManager.ShowInfo(Properties.Resources._msg_device_NotFound);
                }
            }
            catch (SwiftDeviceOperationRejectedException)
            {
            }
            catch (OperationCanceledException)
            {
            }
            catch (SwiftDeviceConnectorException sdce)
            {
                string message = String.Empty;
                // When this returns true, the message it set through ref is shown; otherwise the
                // full exception is logged and a generic message shown.
                if (HelperException.HandleSwiftDeviceException(sdce, ref message))
                {
                    if (!m_processCancelled)
                    {
                        MessageBoxManager.ShowError(message);
                    }
                }
                else
                {
                    Logger.WriteError(sdce.ToString());
                    if (!m_processCancelled)
                    {
                        MessageBoxManager.ShowError(Properties.Resources._msg_FailedToReadExternalMemory);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.ToString());
                if (!m_processCancelled)
                {
                    MessageBoxManager.ShowError(Properties.Resources._msg_FailedToReadExternalMemory);
                }
            }
            finally
            {
                // Set before CloseWindow so that this close passes AllowClose without asking the
                // user.
                m_exitWithoutConfirm = true;
                disconnect();
                try
                {
                    // Any exception from closing is swallowed so the finally block always
                    // completes.
                    this.CloseWindow();
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Each step has its own try, so a failing Disconnect does not stop the cancel; it is
        /// called from both OnLoaded and AllowClose, so it may run more than once.
        /// </summary>
        private void disconnect()
        {
            try
            {
                if (Device != null)
                {
                    Device.Disconnect();
                }
            }
            catch
            {
            }

            try
            {
                if (Cts != null)
                {
                    Cts.Cancel();
                }
            }
            catch
            {
            }
        }

        #endregion Construct

        #region Logic

        #endregion Logic

        #region Charge

        internal static void Execute(SwiftDevice currentDevice, string folder)
        {
            var dlg = new SwiftDeviceReadLogsControl(currentDevice, folder);
            dlg.ShowDialog(MainApplicationWindow, dlg.ControlTitle, isCloseButtonHidden: true);
        }

        #endregion Charge

        #region Events

        #region IWindowClosing

        public override bool AllowClose()
        {
            if (m_exitWithoutConfirm)
            {
                disconnect();
                return true;
            }

            // While DateHelper.TimeExpired reports that 300 has not yet passed since the last
            // answer, further close requests are refused without asking again.
            if (!DateHelper.TimeExpired(m_lastConfirmAllowCloseDate,300))
            {
                return false;
            }
            
            string cancelTitle = this.GetWindowTitle();
            if (String.IsNullOrWhiteSpace(cancelTitle))
            {
                cancelTitle = Properties.Resources.txtCancelOperationTitle;
            }
            
            m_confirmCloseDlg = new ConfirmCancelDlg();
            var owner = WpfHelper.GetParentWindow(this);
            if (owner != null)
            {
                // Windows near the top of the screen get the dialog below their top edge, others
                // above it: Top 300 gives 410, Top 600 gives 440.
                if (owner.Top < 480)
                {
                    m_confirmCloseDlg.ShowDialog(this, cancelTitle, isCloseButtonHidden: true, left: owner.Left, top: owner.Top + 110);
                }
                else
                {
                    m_confirmCloseDlg.ShowDialog(this, cancelTitle, isCloseButtonHidden: true, left: owner.Left, top: owner.Top - 160);
                }
            }
            else
            {
                m_confirmCloseDlg.ShowDialog(this, cancelTitle, isCloseButtonHidden: true);
            }

            var result = false;
            // OnLoaded may set the field to null while the dialog is open, and the result then
            // stays false.
            if (m_confirmCloseDlg != null)
            {
                result = m_confirmCloseDlg.DialogResult;
            }
            m_confirmCloseDlg = null;
            m_lastConfirmAllowCloseDate = DateTime.Now;

            // A read that finished while the user was being asked allows the close even if the
            // answer was no.
            if (m_isFinal)
            {
                return true;
            }
            
            if (result)
            {
                // Flags the cancel first so the error handlers in OnLoaded stay silent, then stops
                // the read and the connection.
                m_processCancelled = true;
                Cts.Cancel();
                disconnect();
                return true;
            }
            return false;
        }

        #endregion IWindowClosing

        #endregion Events

    }
}
