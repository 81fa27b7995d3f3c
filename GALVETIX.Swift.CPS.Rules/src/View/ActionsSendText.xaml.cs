/*
 * Code-behind for the send-text action dialog. OK closes with Tag true only when EventName is
 * non-empty, cancel closes with Tag false, and closeButton_Click ends the dialog through
 * DialogResult. EventName's border signals empty text. The Enable text of the TextBoxButtons
 * control is kept inside a fixed numeric range each time it changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Controls;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.MessageBox;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    /// Interaction logic for ActionsSendText.xaml
    /// </summary>
    public partial class ActionsSendText : Window
    {
        
        public ActionsSendText()
        {
            InitializeComponent();
            // FindResource throws for a missing key, so this check only skips a resource that is
            // not a Style.
            var res = FindResource("MainWindowStyle") as Style;
            if (res != null)
                Style = res;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // This works only when the window was shown with ShowDialog, and setting it also
            // closes the window.
            DialogResult = false;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Tag = false;
            this.Close();
        }
        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(EventName.Text))
            {
                // When the name is empty, the message text is Tag's value after Action_Error binds
                // to it, and the return leaves the dialog open.
                var binding = new Action_Error();
                binding.SetBinding(this, TagProperty);
                SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Information,
                    Properties.Resources.InvalidAction);
                return;
            }

            Tag = true;
            this.Close();
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {

            var textBox = sender as TextBox;

            if (textBox != null && string.IsNullOrEmpty(textBox.Text))
            {
                textBox.BorderBrush = Brushes.Red;
                textBox.BorderThickness = new Thickness(1.5, 1.5, 1.5, 1.5);
            }
            else
            {
                // A non-empty box under the pointer keeps its current thickness, so a 1.5 border
                // left from empty text stays until the text changes with the pointer away.
                if (textBox != null && textBox.IsMouseOver)
                {
                    textBox.BorderBrush =
                        new SolidColorBrush(Color.FromArgb(255, 62, 153, 240));
                }
                else
                {
                    if (textBox != null)
                        textBox.BorderBrush =
                            new SolidColorBrush(Color.FromArgb(255, 168, 168, 168));
                    if (textBox != null) textBox.BorderThickness = new Thickness(1);
                }
            }
        }

        /// <summary>
        /// Clamps the App ID/channel to the range 1..16776415, so "20000000" becomes "16776415" and
        /// "0" becomes "1". Empty or non-numeric text, and values outside the Int32 range, become
        /// "1".
        /// </summary>
        private void TextBoxButtons_TextChangedControl(object sender, RoutedEventArgs e)
        {
            // Enable is the text being clamped. Text that parses inside the range is left exactly
            // as typed, so only unparsable or out-of-range text is rewritten.
            var textBoxButton = sender as TextBoxButtons;
            if (textBoxButton != null)
            {
                int value;
                int.TryParse(textBoxButton.Enable, out value);
                if (value > 16776415)
                {
                    // Writing Enable may raise this handler again. The new text is in range, so
                    // that second pass changes nothing.
                    textBoxButton.Enable = "16776415";
                }
                else if (value < 1)
                {
                    textBoxButton.Enable = "1";
                }
            }

        }
    }
}
