/*
 * Code-behind for a text action dialog. It applies the shared window style, shows a red border on
 * the EventName box while it is empty, and clamps a time value when its editor opens. Tag holds
 * the result: false after cancel and true after OK with a non-empty name. An empty name raises a
 * warning and leaves the dialog open. The BoxItems selection handler has no body, so changing that
 * selection has no effect here.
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
    /// <summary>
    /// Логика взаимодействия для ActionsText.xaml
    /// </summary>
    public partial class ActionsText
    {
        public ActionsText()
        {
            InitializeComponent();
            // FindResource throws on a missing key, so the null check only skips a resource that
            // is not a Style.
            var mainWindowStyle = FindResource("MainWindowStyle") as Style;
            if (mainWindowStyle != null)
                Style = mainWindowStyle;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog.
            DialogResult = true;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Tag = false;
            Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            // A non-empty EventName is the only condition checked before accepting; the other
            // fields are not validated here.
            if (string.IsNullOrEmpty(EventName.Text))
            {
                var error = new Action_Error();
                // The warning text is read from Tag after Action_Error.SetBinding has been called
                // with this window and TagProperty.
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

        private void BoxItems_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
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
        /// Time value is clamped to 1..36000, e.g. "40000" becomes "36000". Non-numeric text
        /// becomes "1".
        /// </summary>
        private void TextBoxButtons_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var toggle = sender as TextBoxButtons;
            if (toggle != null)
            {
                int value;
                // Text such as "99999999999" overflows int, so TryParse yields 0 and the field
                // becomes "1" rather than "36000".
                int.TryParse(toggle.Enable, out value);
                if (value > 36000)
                    toggle.Enable = "36000";
                else if (value < 1)
                    toggle.Enable = "1";
            }
        }
    }
}
