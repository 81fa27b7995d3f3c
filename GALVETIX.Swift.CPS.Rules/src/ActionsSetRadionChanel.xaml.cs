/*
 * Code-behind for a set-radio-channel action dialog that expects a DecoratorSetRadioChannelAction
 * as its DataContext. A check box turns the Zone input on or off. Enabling it lifts a zero ZoneID
 * to 1, and disabling it resets the text to "1". Channel and Zone values are clamped to 1..160 and
 * 1..250 when their editors open. Cancel writes false to Tag, and OK writes true once the event
 * name is non-empty; otherwise a warning is shown and the dialog stays open.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Controls;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.MessageBox;

namespace GALVETIX.Swift.CPS.Rules
{
    public partial class ActionsSetRadionChanel
    {
        public ActionsSetRadionChanel()
        {
            InitializeComponent();
            var mainWindowStyle = FindResource("MainWindowStyle") as Style;
            if (mainWindowStyle != null)
                Style = mainWindowStyle;
            // The handler is attached to Loaded and detaches itself on its first call, so it runs
            // once and does nothing else.
            Loaded += Pause_Unloaded;
        }

        private void Pause_Unloaded(object sender, RoutedEventArgs e)
        {
            Loaded -= Pause_Unloaded;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog.
            DialogResult = true;
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                // ZoneID 0 is below the 1..250 range that Zone_OpenNoteBook enforces, so checking
                // the box lifts it to 1; any other value is kept.
                var decorator = DataContext as DecoratorSetRadioChannelAction;
                if (decorator != null && decorator.ZoneID == 0)
                    decorator.ZoneID++;
                Zone.IsEnabled = true;
            }
        }

        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                // The text is reset to "1", the lower bound of the zone range, and then the input
                // is locked.
                Zone.Enable = "1";
                Zone.IsEnabled = false;
            }
        }


        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // False in Tag marks the dialog as cancelled.
            Tag = false;
            Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(EventName.Text))
            {
                var error = new Action_Error();
                // The warning text is read from Tag only after Action_Error.SetBinding has been
                // called with this window and TagProperty.
                error.SetBinding(this, TagProperty);
                MessageBox.MessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Warning, Properties.Resources.InvalidAction,
                    SwiftMessageBoxButtons.OnlyOK, null, null, null);
            }
            else
            {
                Tag = true;
                Close();
            }
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            // An empty name gets a red border 1.5 thick. Non-empty text gets a blue border while
            // hovered, and otherwise a grey 1-pixel border.
            if (tb != null && string.IsNullOrEmpty(tb.Text))
            {
                tb.BorderBrush = Brushes.Red;
                tb.BorderThickness = new Thickness(1.5, 1.5, 1.5, 1.5);
            }
            else
            {
                if (tb != null && tb.IsMouseOver)
                {
                    tb.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 62, 153, 240));
                }
                else
                {
                    tb.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 168, 168, 168));
                    tb.BorderThickness = new Thickness(1);
                }
            }
        }

        /// <summary>
        /// Channel is clamped to 1..160, e.g. "200" becomes "160" and "0" becomes "1". Non-numeric
        /// text becomes "1".
        /// </summary>
        private void Channel_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var toggle = sender as TextBoxButtons;
            if (toggle != null)
            {
                int value;
                int.TryParse(toggle.Enable, out value);
                if (value > 160)
                    toggle.Enable = "160";
                else if (value < 1)
                    toggle.Enable = "1";
            }
        }

        private void Zone_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var toggle = sender as TextBoxButtons;
            if (toggle != null)
            {
                int value;
                // Clamped to 1..250: "300" becomes "250", while empty, non-numeric or
                // int-overflowing text parses to 0 and becomes "1".
                int.TryParse(toggle.Enable, out value);
                if (value > 250)
                    toggle.Enable = "250";
                else if (value < 1)
                    toggle.Enable = "1";
            }
        }
    }
}
