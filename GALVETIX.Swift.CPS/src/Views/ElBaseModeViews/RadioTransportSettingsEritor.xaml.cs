/*
 * A modal dialog that edits a radio transport module's name, CAI, radio ID and port. The static
 * ShowDialog copies the module's values into the fields, shows the window, and writes the fields
 * back to the module unless the result is false. OK validates the name first and keeps the dialog
 * open, with the name box outlined in red, until it passes; typing in the box removes the red
 * outline.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Логика взаимодействия для RadioTransportSettingsEritor.xaml
    /// </summary>
    public  partial class RadioTransportSettingsEritor
    {
        public RadioTransportSettingsEritor()
        {
            // Owner is set before the window is shown, so the dialog opens owned by the
            // application's main window.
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
            ValidationInfo validationError = EventName.Text.ValidateNameId();
            // On a failed name check DialogResult is left unset, so the window stays open for
            // correction.
            if (!validationError.IsValidly)
            {
                EventName.BorderThickness = new Thickness(2, 2, 2, 2);
                EventName.BorderBrush = Brushes.Red;
                MessageBoxManager.ShowInfo(validationError.ValidationErrorMessage); 
                EventName.Focus();
                return;
            }
            DialogResult = true;
            Close();
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The border is reset only when the text is non-empty and the red marker is present,
            // so clearing the box keeps the error outline.
            if (!String.IsNullOrEmpty(EventName.Text) && EventName.BorderBrush != null && EventName.BorderBrush.Equals(Brushes.Red))
            {
                EventName.BorderThickness = new Thickness(1, 1, 1, 1);
                EventName.BorderBrush = Brushes.Transparent;
            }
        }

        internal static bool ShowDialog(SwiftElRadioTransportSettingsModule radioTransport)
        {
            var form = new RadioTransportSettingsEritor();
            form.EventName.Text = radioTransport.Name;
            form.NetworkRadio.ValueInt = radioTransport.Cai;
            form.TargetRadio.ValueInt = radioTransport.RadioId;
            form.Port.ValueInt = radioTransport.Port;
            bool? dialogResult = form.ShowDialog();
            // Only an explicit false returns early; a null result falls through and the field
            // values are copied back to the module.
            if (dialogResult.HasValue && dialogResult == false)
                return false;
            radioTransport.Name = form.EventName.Text;
            // The controls' integer values are cast down to the module's byte, uint and ushort
            // field types.
            radioTransport.Cai = (byte) form.NetworkRadio.ValueInt;
            radioTransport.RadioId = (uint) form.TargetRadio.ValueInt;
            radioTransport.Port = (ushort) form.Port.ValueInt;

            return true;
        }
    }
}
