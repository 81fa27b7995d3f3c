/*
 * A modal dialog that asks for the device password and hands back what was typed.
 * ShowDialogEnterPassword opens it and reads DialogResult once ShowDialog returns, giving the
 * password on OK and null on Cancel. UnlockDevice builds on that: it passes a non-null password to
 * the connector proxy on a background task, and on cancel it makes no call and returns false.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using SDevice = GALVETIX.Swift.DeviceConnectors.SwiftDevice;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// Interaction logic for DevicePasswordControl.xaml
    /// </summary>
    public partial class DevicePasswordControl
    {
        public DevicePasswordControl()
        {
            this.InitializeComponent();
            this.Loaded += DevicePasswordControl_Loaded;
        }

        private void DevicePasswordControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the caret in the password box once the control is loaded, so the user can type
            // at once.
            this.pwdControl.SetFocus();
        }

        /// <summary>
        /// Set by the OK and Cancel handlers just before the window closes. It stays false if the
        /// window is closed any other way, so that case counts as cancel.
        /// </summary>
        public bool DialogResult { get; set; }
        

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.CloseWindow();
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.CloseWindow();
        }

        public static string ShowDialogEnterPassword(DependencyObject parentControl = null)
        {
            DevicePasswordControl ctlr = new DevicePasswordControl();
            ctlr.ShowDialog(parentControl, Properties.Resources.txtDevicePasswordTitle);
            if (ctlr.DialogResult)
            {
                // An empty string can come back here, because OK does not check the input.
                return ctlr.pwdControl.Password;
            }
            return null;
        }

        /// <summary>
        /// Returns true only after the proxy call has finished without throwing. Any exception from
        /// it reaches the caller through the await.
        /// </summary>
        internal static async Task<Boolean> UnlockDevice(SDevice device,
            CancellationToken token, DependencyObject parentControl = null)
        {
            string pwd = DevicePasswordControl.ShowDialogEnterPassword(parentControl);
            if (pwd != null)
            {
                // The proxy call runs on the thread pool, so the UI thread is not blocked. The
                // token only stops the task if it is cancelled before the task starts.
                await Task.Run(() =>
                {
                    Proxy.SwiftDeviceConnectorProxy.UnlockDevice(device, pwd);
                }, token);
                return true;
            }
            return false;
        }
    }
}
