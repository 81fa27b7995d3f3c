/*
 * Window form of the network transport editor, with the same name validation and copy-in, copy-out
 * flow. ShowDialog fills the name, IP and port fields from the module and shows the window modally
 * over the main window. It writes the fields back unless the dialog returned false. When
 * ValidateNameId rejects the name, OK keeps the window open and marks the name box red.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for NetworkTransportSettingsEritor.xaml
    /// </summary>
    public partial class NetworkTransportSettingsEritor : Window
    {
        public NetworkTransportSettingsEritor()
        {
            // Owner ties the modal dialog to the application's main window and has to be in place
            // before ShowDialog is called.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            var validInfo = EventName.Text.ValidateNameId();
            if (!validInfo.IsValidly)
            {
                // The thicker red border is the marker that EventName_OnTextChanged looks for when
                // it restores the normal look.
                EventName.BorderThickness = new Thickness(2,2,2,2);
                EventName.BorderBrush = Brushes.Red;
                MessageBoxManager.ShowInfo(validInfo.ValidationErrorMessage);
                EventName.Focus();
                return;
            }
            DialogResult = true;
            Close();
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(EventName.Text))
            {
                if (EventName.BorderBrush != null && EventName.BorderBrush.Equals(Brushes.Red))
                {
                    EventName.BorderThickness = new Thickness(1,1,1,1);
                    EventName.BorderBrush = Brushes.Transparent;
                }
            }
        }

        internal static bool ShowDialog(SwiftElNetworkTransportSettingsModule networkTransport)
        {
            var dlg = new NetworkTransportSettingsEritor();
            dlg.EventName.Text = networkTransport.Name;
            dlg.NetworkRadio.IpText = networkTransport.IpAddress;
            dlg.Port.ValueInt = networkTransport.Port;
            // Only a false result cancels, and in that case the module is left untouched.
            if (dlg.ShowDialog() == false)
                return false;

            networkTransport.Name = dlg.EventName.Text;
            networkTransport.IpAddress = dlg.NetworkRadio.IpText;
            // The port is narrowed to ushort, keeping only the low 16 bits of the control's
            // integer value.
            networkTransport.Port = (ushort) dlg.Port.ValueInt;
            return true;
        }
    }
}
