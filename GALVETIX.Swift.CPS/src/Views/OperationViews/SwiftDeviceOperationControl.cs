using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.CPS.CommonUI;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    /// <summary>
    /// Base of the dialogs that run one operation on a device (read, write, external memory, log
    /// files, firmware, boot mode): the device and an optional target device, the cancellation of
    /// the operation, its progress (shown in the dialog's "ProgressCounter" bar when it has one),
    /// the result, and the choice of the device to work on (GetDeviceAsync).
    /// </summary>
    public class SwiftDeviceOperationControl : UserControl, IWindowClosing
    {
        private SwiftProgress m_progress;

        public SwiftDeviceOperationControl()
        {
        }

        protected SwiftDeviceOperationControl(SwiftDevice device, SwiftDevice targetDevice, string title)
        {
            Device = device;
            TargetDevice = targetDevice;
            ControlTitle = title;
        }

        /// <summary>The program's main window, which owns the operation dialogs.</summary>
        protected static Window MainApplicationWindow
        {
            get { return GALVETIX.Common.Base.MainApplicationWindow as Window; }
        }

        public SwiftDevice Device { get; protected set; }

        public SwiftDevice TargetDevice { get; protected set; }

        public string ControlTitle { get; protected set; }

        /// <summary>True once the operation has run through.</summary>
        public bool Result { get; protected set; }

        public CancellationTokenSource Cts { get; protected set; }

        /// <summary>
        /// The progress the operation reports to; by default it moves the dialog's progress bar.
        /// </summary>
        public SwiftProgress Progss
        {
            get
            {
                return m_progress ?? (m_progress = new SwiftProgress(ProgressHandler, Cts?.Token ?? CancellationToken.None));
            }
            protected set { m_progress = value; }
        }

        protected void ProgressHandler(SwiftProgressEventArgs e)
        {
            // Progss may be made first on the thread the operation runs on.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(() => ProgressHandler(e)));
                return;
            }
            ProgressBar bar = FindName("ProgressCounter") as ProgressBar;
            if (bar != null && e != null && e.ProgressMax > 0)
            {
                bar.Maximum = e.ProgressMax;
                bar.Value = Math.Min(e.Progress, e.ProgressMax);
            }
        }

        /// <summary>
        /// A running operation is cancelled when the dialog is closed.
        /// </summary>
        public virtual bool AllowClose()
        {
            try
            {
                Cts?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
            return true;
        }

        /// <summary>
        /// Shows the control in a dialog owned by the window of parentControl; left and top place
        /// the dialog, else it is centred on its owner.
        /// </summary>
        public bool? ShowDialog(DependencyObject parentControl, string title, bool isCloseButtonHidden = false, double? left = null, double? top = null)
        {
            return ShowInDialog(this, parentControl, title, isCloseButtonHidden, left, top);
        }

        internal static bool? ShowInDialog(Control control, DependencyObject parentControl, string title, bool isCloseButtonHidden, double? left, double? top)
        {
            BaseWindow window = new BaseWindow();
            window.CustomControl = control;
            if (!string.IsNullOrEmpty(title))
            {
                window.CustomTitle = title;
            }
            window.AllowResize = false;
            window.AllowMaximize = false;
            window.AllowMinimize = false;
            window.ShowCloseCrossBtn = !isCloseButtonHidden;
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.ShowInTaskbar = false;
            window.ParentWindow = WpfHelper.GetParentWindow(parentControl) ?? MainApplicationWindow;
            if (left.HasValue && top.HasValue)
            {
                window.Owner = window.ParentWindow;
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = left.Value;
                window.Top = top.Value;
                return window.ShowDialog();
            }
            return WpfHelper.ShowDialogCenterParent(window, (DependencyObject)window.ParentWindow ?? control);
        }

        /// <summary>
        /// Lets the user choose the device for an operation by the connection type of the user
        /// settings: a local (USB) device from the list of connected ones, or a LAN or OTAP device
        /// by its connection data. The device comes back connected, with the connection data it was
        /// reached by; null when the user cancels. A given connection (the device being cloned)
        /// preselects the interface, connectionData the history record. To reset the password, the
        /// device chosen is given a new configuration password and closed again.
        /// </summary>
        internal static SwiftDeviceWrapper GetDeviceAsync(ChooseDeviceWindowMode mode, Predicate<SwiftDevice> predicate,
            SwiftConnection connection, ConnectionDataRecord connectionData, bool isResetPassword = false, string title = null)
        {
            SwiftDeviceInfo deviceInfo;
            ConnectionDataRecord usedConnectionData = null;

            if (UserSettings.Current.ConnectionType == ConnectionEnum.USB)
            {
                var window = new ChooseLocalDeviceWindow(mode, predicate, title);
                if (window.ShowDialog() != true || window.SelectedDevice == null)
                {
                    return null;
                }
                deviceInfo = window.SelectedDevice.Item1;
                connection = window.SelectedDevice.Item2;
            }
            else
            {
                var control = new ConnectDeviceControl(mode, connection);
                if (connectionData != null)
                {
                    control.ActiveTabConnection = connectionData;
                }
                control.ShowDialog(MainApplicationWindow, title ?? string.Empty);
                deviceInfo = control.Result;
                if (deviceInfo == null)
                {
                    return null;
                }
                connection = control.ConnControl.Connection;
                usedConnectionData = control.ConnControl.ConnectionData;
            }

            SwiftDevice device = SwiftDevice.Create(deviceInfo);
            if (predicate != null && !predicate(device))
            {
                MessageBoxManager.ShowInfo(Properties.Resources._msg_unsupportedDevice);
                return null;
            }
            if (!device.Connect(connection))
            {
                MessageBoxManager.ShowError(Properties.Resources._msg_device_noResponse);
                return null;
            }
            if (isResetPassword)
            {
                try
                {
                    resetPassword(device, title);
                }
                finally
                {
                    device.Disconnect();
                }
            }
            return new SwiftDeviceWrapper(device) { OptionalConnectionData = usedConnectionData ?? connectionData };
        }

        /// <summary>
        /// Asks the new configuration password twice (a change from the device's present one is
        /// confirmed) and writes it into the device.
        /// </summary>
        private static void resetPassword(SwiftDevice device, string title)
        {
            var dialog = new EnterPassword(Proxy.SwiftDeviceConnectorProxy.ReadConfiguration(device).SecuritySettings.Password);
            ShowInDialog(dialog, MainApplicationWindow, title ?? Properties.Resources.txtDevicePasswordTitle, false, null, null);
            if (dialog.DialogResult)
            {
                Proxy.SwiftDeviceConnectorProxy.SetPassword(device, dialog.Password);
                MessageBoxManager.ShowInfo(Properties.Resources.txtSuccessResult);
            }
        }
    }
}
