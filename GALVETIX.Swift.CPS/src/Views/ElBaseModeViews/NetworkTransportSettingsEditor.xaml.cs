/*
 * Edits the name, IP address and port of a network transport module in a control hosted by a
 * window helper. ShowDialog copies the module's values into the fields, shows the control modally,
 * and writes the fields back only when OK passed validation. OK validates the name with
 * ValidateNameId, and on failure it marks the box red and keeps the window open. Typing a
 * non-empty name afterwards clears that mark.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.WpfControls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for NetworkTransportSettingsEditor.xaml
    /// </summary>
    public partial class NetworkTransportSettingsEditor : UserControl
    {
        /// <summary>
        /// This backs DialogResult, because a UserControl has no dialog result of its own. The
        /// buttons set it before closing the host window.
        /// </summary>
        private bool m_dialogResult;

        public NetworkTransportSettingsEditor()
        {
            InitializeComponent();
        }

        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            // Only the name is validated here; the IP address and port are taken as the controls
            // hold them.
            var validInfo = EventName.Text.ValidateNameId();
            if (!validInfo.IsValidly)
            {
                EventName.BorderThickness = new Thickness(2,2,2,2);
                EventName.BorderBrush = Brushes.Red;
                MessageBoxManager.ShowInfo(validInfo.ValidationErrorMessage);
                EventName.Focus();
                return;
            }
            DialogResult = true;
            this.CloseWindow();
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(EventName.Text))
            {
                // The border is reset only when it carries the red mark set by OK, so an ordinary
                // border is left alone. While the name is empty, the mark stays.
                if (EventName.BorderBrush != null && EventName.BorderBrush.Equals(Brushes.Red))
                {
                    EventName.BorderThickness = new Thickness(1,1,1,1);
                    EventName.BorderBrush = Brushes.Transparent;
                }
            }
        }

        internal static bool ShowDialog(Object parentControl, SwiftElNetworkTransportSettingsModule networkTransport)
        {
            var dlg = new NetworkTransportSettingsEditor();
            dlg.EventName.Text = networkTransport.Name;
            dlg.NetworkRadio.IpText = networkTransport.IpAddress;
            dlg.Port.ValueInt = networkTransport.Port;
            // This call blocks until the hosting window closes, and DialogResult is read
            // afterwards.
            dlg.ShowDialogNoResize(parentControl as DependencyObject, Properties.Resources.txtTransportNetworkProfile);
            if (!dlg.DialogResult)
                return false;

            networkTransport.Name = dlg.EventName.Text;
            networkTransport.IpAddress = dlg.NetworkRadio.IpText;
            // The cast to ushort keeps only the low 16 bits; for example, a value of 70000 would
            // become 4464.
            networkTransport.Port = (ushort) dlg.Port.ValueInt;
            return true;
        }
    }
}
