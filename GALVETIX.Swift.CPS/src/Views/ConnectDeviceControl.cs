/*
 * Lets the user pick a connection and connects to a device, exposing the device found as Result.
 * Pressing OK, or Enter in the connection control, validates the connection data, disables input
 * and queries the device asynchronously with a cancellable token. On success it records the
 * connection in history and closes the window. m_cts is non-null only while an attempt runs:
 * during that time AllowClose refuses closing, and Cancel requests cancellation instead of
 * closing. GetDescription maps connection error codes to message texts.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.CPS.Views
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    public partial class ConnectDeviceControl : UserControl, GALVETIX.Common.Interfaces.IWindowClosing
	{
		/// <summary>
		/// Created at the start of each connection attempt, then disposed and set to null when the
		/// attempt ends.
		/// </summary>
		private CancellationTokenSource m_cts;

		ConnectDeviceControl ()
		{
			InitializeComponent ();
		}
		/// <summary>
		/// The connection passed in is used only until OK replaces it with the one chosen in
		/// ConnControl.
		/// </summary>
		internal ConnectDeviceControl (ChooseDeviceWindowMode workMode, SwiftConnection connection)
		{
			WorkMode = workMode;
			m_connection = connection;
			InitializeComponent ();
			
			ConnControl.WorkMode = workMode;

			ConnControl.EnterPressed += ConnControl_EnterPressed;
		}

		/// <summary>
		/// Enter goes through the same validation and connect path as the OK button.
		/// </summary>
		void ConnControl_EnterPressed (object sender, EventArgs e)
		{
			btnOk_Click (this, new RoutedEventArgs ());
		}

		Backbone.Devices.SwiftDeviceInfo m_device;
		/// <summary>
		/// Null until a connection attempt succeeds without being cancelled. Cancelling while idle
		/// also resets it to null.
		/// </summary>
		public Backbone.Devices.SwiftDeviceInfo Result
		{
			get
			{
				return m_device;
			}
		}


		public ChooseDeviceWindowMode WorkMode { get; }
        //-------------------------------------------
        SwiftConnection m_connection;

        ConnectionDataRecord m_activeTabConnection;
        /// <summary>
        /// The value is forwarded to ConnControl, so the control and this view hold the same
        /// record.
        /// </summary>
        public ConnectionDataRecord ActiveTabConnection
        {
            get
            {
                return m_activeTabConnection;
            }
            set
            {
                m_activeTabConnection = value;
                ConnControl.ActiveTabConnection = value;
            }

        }

        /// <summary>
        /// Blocks closing while a connection attempt is running.
        /// </summary>
        public bool AllowClose ()
		{
            return (m_cts == null);
		}

		void btnCancel_Click (object sender, RoutedEventArgs e)
		{
            // The first click during an attempt only requests cancellation. A later click, after
            // cancellation has already been requested, takes the else branch and closes the window
            // with a null result.
            if (m_cts != null && m_cts.IsCancellationRequested == false)
		    {
		        using (new CursorWait ())
		        {
		            this.Label.Text = Properties.Resources.txtCancellingDots;
		            // Invoking an empty action at Normal priority lets queued work of higher
		            // priority, such as rendering, run first, so the cancelling text is shown
		            // before Cancel is called.
		            Application.Current.Dispatcher.Invoke (System.Windows.Threading.DispatcherPriority.Normal, new Action (() =>{}));
		            m_cts.Cancel ();
                }
		    }
		    else
		    {
                m_device = null;
                this.CloseWindow();
            }
        }

        void btnHistory_Click (object sender, RoutedEventArgs e)
        {
            ConnControl.ShowHistory (this);
        }

	    private async void btnOk_Click (object sender, RoutedEventArgs e)
		{
            var needClose = false;
            
            // OTAP connections need a radio id of at least 1.
            if (ConnControl.ConnectionData != null && ConnControl.ConnectionData.ConnectionType == ConnectionEnum.OTAP &&
                    ConnControl.ConnectionData.RadioId < 1)
			{
				MessageBox.ShowMessage (
						Properties.Resources._validatio_RadioId_MustBe,
						this.GetWindowTitle (),
						EnumMsgIcons.Error,
						EnumMessageDialogMode.Modal,
						EnumMsgBtns.OK, this);
				return;
			}

            // Refused while that radio is in use for a multi-upload.
            if (ConnControl.ConnectionData != null && ConnControl.ConnectionData.ConnectionType == ConnectionEnum.OTAP &&
                RuntimeSettings.Instance.RadioIsBusy(ConnControl.ConnectionData.RadioId))
            {
                MessageBox.ShowMessage(
                    Properties.Resources.txtRadioIsInMultiuploadMode,
                    this.GetWindowTitle(),
                    EnumMsgIcons.Error,
                    EnumMessageDialogMode.Modal,
                    EnumMsgBtns.OK, this);
                return;
            }

            // Firmware updates over LAN are refused for the Ob LAN device type.
            if (ConnControl.ConnectionData != null &&
                    ConnControl.ConnectionData.ConnectionType == ConnectionEnum.LAN &&
                    WorkMode == ChooseDeviceWindowMode.UpdateFirmware &&
                    ConnControl.ConnectionData.LanDevice == SwiftLanDevices.Ob )
            {
                MessageBox.ShowMessage(
                    Properties.Resources.txtCanNotUpdateFirmareByLanForOBDevice,
                    this.GetWindowTitle(),
                    EnumMsgIcons.Error,
                    EnumMessageDialogMode.Modal,
                    EnumMsgBtns.OK, this);
                return;
            }

            m_connection = ConnControl.Connection;

            // Input stays disabled for the whole attempt, and the finally block restores it on
            // every path.
            Label.Text = Properties.Resources.txtConnectingDots;
			btnOk.Visibility = Visibility.Hidden;
            btnHistory.Visibility = Visibility.Collapsed;
			ConnControl.IsEnabled = false;
            m_device = null;
            try
            {
                m_cts = new CancellationTokenSource ();
                m_device = await SwiftUnknownDevice.GetDeviceAsync (m_connection, -1, m_cts.Token);
                if (m_device != null)
                {
                    // A device that comes back after cancellation was requested is discarded, and
                    // the connection is not saved to history.
                    if (m_cts.IsCancellationRequested == false)
                    {
                        // try to save connetion history
                        if (ConnControl.ConnectionData != null)
                        {
                            UserSettings.Current.RegisterSuccessConnection (ConnControl.ConnectionData);
                        }
                        // Closing is left to the finally block, which runs after m_cts has been
                        // cleared, so AllowClose lets the window close.
                        needClose = true;
                    }
                    else
                    {
                        m_device = null;
                    }
                }
                else
                {
                    var title = Properties.Resources._msg_Title_Information;
                    var window = Helpers.WpfHelper.GetParentWindow (this);
                    if (window != null)
                    {
                        title = window.Title;
                    }
                    MessageBox.ShowMessage (
                        Properties.Resources._msg_device_noResponse,
                        title, EnumMsgIcons.Warning,
                        EnumMessageDialogMode.Modal,
                        EnumMsgBtns.OK, this);
                }
            }
            catch (GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectionException ex)
            {
                // The error code of the connection exception is turned into a message through
                // GetDescription.
                MessageBox.ShowMessage (GetDescription (ex.ErrorCode),
                Properties.Resources._msg_Title_Information, EnumMsgIcons.Warning,
                EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
            }
            catch (GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDevicePostMessageException)
            {
                MessageBox.ShowMessage (Properties.Resources.txtCanNotConnectToDeviceException,
                Properties.Resources._msg_Title_Information, EnumMsgIcons.Warning,
                EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
            }
            catch (Exception ex)
            {
                // Any other exception is reported, and the window stays open for another try.
                GALVETIX.Common.Base.ShowException (ex, this, false);
            }
            finally
            {
                Label.Text = string.Empty;
                btnOk.Visibility = Visibility.Visible;
                btnHistory.Visibility = Visibility.Visible;
                ConnControl.IsEnabled = true;
                if (m_cts != null)
                {
                    // Cancellation requested at any point, even after a successful query, leaves
                    // Result null.
                    if (m_cts.IsCancellationRequested)
                    {
                        m_device = null;
                    }
                    m_cts.Dispose();
                }
                m_cts = null;

                if (needClose)
                {
                    this.CloseWindow();
                }
            }
		}

        private void closeWnd()
        {
            // Waits 100 ms on a thread-pool thread, then queues the close on the UI thread. Any
            // exception raised while scheduling is ignored.
            System.Threading.ThreadPool.QueueUserWorkItem(
                a =>
                {
                try
                {
                        System.Threading.Thread.Sleep(100);
                        // window must be closed from UI-thread
                        Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                            new Action(() =>
                            {
                                this.CloseWindow();
                            }
                        ));
                }
                catch {} // ignore
                }
            );
        }

        public static string GetDescription (SwiftConnectionErrorCodes code)
	    {
	        // Four codes have their own texts. Any other value falls through to the generic
	        // unknown-code text.
	        switch (code)
	        {
                case SwiftConnectionErrorCodes.Unknown:
	                return Properties.Resources.txtUnkownErrorOccurred;
                case SwiftConnectionErrorCodes.SharingViolation:
	                return Properties.Resources.txtDeviceBusyAnotherApplication;
                case SwiftConnectionErrorCodes.DeviceNotResponding:
	                return Properties.Resources.txtDeviceNotResponding;
                case SwiftConnectionErrorCodes.AuthenticationRequired:
	                return Properties.Resources.txtAuthenticatioRequired;

	            default:
	                return Properties.Resources.txtUnknownErrorCode;
	        }
        }


    }
}
