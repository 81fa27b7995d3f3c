/*
 * Shows a device's current state and switches it into or out of boot mode over an XCMP TCP client
 * taken from Device.Client. On load, the client is opened if needed, and the state is requested on
 * a worker task and shown. The button handler toggles boot mode, asks the device to reboot and
 * then reads the state again. Both handlers share m_state and disable the switch button while they
 * work. In finally they re-enable it, show m_state and close the client, so each action opens and
 * closes its own connection.
 */
namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    using Helpers;
    using Logging;
    using System.Threading.Tasks;
    using System.Windows;
    using Common.Helpers;
    using DeviceConnectors;
    using DeviceConnectors.Objects;
    using DeviceConnectors.SwiftClients;
    using Messages.XnlXcmp.Messages.XCMP.DeviceManagement;

    public partial class SwiftDeviceBootModeControl
    {
        /// <summary>
        /// Last known device state. It stays at the enum's default when the first request fails or
        /// is cancelled, and the click handler reads it to choose which way to switch.
        /// </summary>
        private DeviceStates m_state;

        internal SwiftDeviceBootModeControl(SwiftDevice device)
            // ReSharper disable once IntroduceOptionalParameters.Local
            : base(device, null, GALVETIX.Swift.CPS.Properties.Resources.txtReadingDots)
        {
            Loaded += OnLoaded;
            InitializeComponent();
        }

        private async void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // A fresh token source for each load. Its token only keeps the worker task from
            // starting once cancellation is requested; it does not stop RequestObState once it is
            // running.
            Cts = new System.Threading.CancellationTokenSource();

            SwitchButton.IsEnabled = false;

            var obXcmp = (SwiftObXcmpTcpClient)Device.Client;

            try
            {
                // Returning from inside the try still runs finally, so the button is re-enabled
                // and Close is called even when Open failed.
                if (!obXcmp.IsOpen && !obXcmp.Open())
                {
                    MessageBoxManager.ShowInfo(GALVETIX.Swift.CPS.Properties.Resources._msg_device_NotFound);
                    return;
                }

                // Runs the blocking request off the UI thread. Rejection and cancellation
                // exceptions are swallowed and leave m_state unchanged.
                m_state = await Task.Factory.StartNew(() => obXcmp.RequestObState(), Cts.Token);
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceOperationRejectedException)
            {
            }
            catch (System.OperationCanceledException)
            {
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceConnectorException ex)
            {
                string errorMessage = string.Empty;

                // HandleSwiftDeviceException fills errorMessage and returns true for errors it
                // recognises; other errors are logged in full and shown with their own message.
                if (HelperException.HandleSwiftDeviceException(ex, ref errorMessage))
                {
                    MessageBoxManager.ShowError(errorMessage);
                }
                else
                {
                    Logger.WriteError(ex.ToString());

                    MessageBoxManager.ShowError(ex.Message);
                }
            }
            catch (System.Exception ex)
            {
                Logger.WriteError(ex.ToString());

                MessageBoxManager.ShowError(ex.Message);
            }
            finally
            {
                SwitchButton.IsEnabled = true;

                CurrentStateText.Text = $"Current state: {m_state}";

                obXcmp.Close();
            }
        }

        private async void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Cts = new System.Threading.CancellationTokenSource();

            SwitchButton.IsEnabled = false;

            var obXcmp = (SwiftObXcmpTcpClient)Device.Client;

            try
            {
                if (!obXcmp.IsOpen)
                {
                    if (!obXcmp.Open())
                    {
                        MessageBoxManager.ShowInfo(GALVETIX.Swift.CPS.Properties.Resources._msg_device_NotFound);
                        return;
                    }
                }

                await Task.Factory.StartNew(
                    () =>
                    {
                        // Passing true when the device is not in BootMode, and false when it is,
                        // makes each click toggle the mode. The value ObBootMode returns is what
                        // gets shown if the reboot wait fails.
                        m_state = obXcmp.ObBootMode(m_state != DeviceStates.BootMode);

                        // The state is read again only after a successful reboot wait, so the
                        // label then shows the device after its restart.
                        if (obXcmp.ObRebootByRadioAndWait())
                        {
                            m_state = obXcmp.RequestObState();
                        }
                        
                    }, Cts.Token);
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceOperationRejectedException)
            {
            }
            catch (System.OperationCanceledException)
            {
            }
            catch (DeviceConnectors.Exceptions.SwiftDeviceConnectorException ex)
            {
                string errorMessage = string.Empty;

                if (HelperException.HandleSwiftDeviceException(ex, ref errorMessage))
                {
                    MessageBoxManager.ShowError(errorMessage);
                }
                else
                {
                    Logger.WriteError(ex.ToString());

                    MessageBoxManager.ShowError(ex.Message);
                }
            }
            catch (System.Exception ex)
            {
                Logger.WriteError(ex.ToString());

                MessageBoxManager.ShowError(ex.Message);
            }
            finally
            {
                SwitchButton.IsEnabled = true;

                CurrentStateText.Text = $"Current state: {m_state}";

                obXcmp.Close();
            }
            
        }
    }
}
