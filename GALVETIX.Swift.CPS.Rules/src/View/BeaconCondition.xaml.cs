/*
 * Code-behind for the beacon condition dialog. OK and the second button both refuse to close while
 * EventName is empty and show a message instead. Once a name is present, OK closes with Tag true
 * and the other button closes with Tag false. closeButton_Click ends the dialog through
 * DialogResult, and EventName's border turns red while its text is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.MessageBox;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    /// Interaction logic for BeaconCondition.xaml
    /// </summary>
    public partial class BeaconCondition : Window
    {
        public BeaconCondition()
        {
            InitializeComponent();
            var res = FindResource("MainWindowStyle") as Style;
            if (res != null)
                Style = res;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // This path skips the name check and leaves Tag unchanged. It works only for a window
            // opened with ShowDialog.
            DialogResult = false;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the same-named handler in the other dialogs, this path, which sets Tag to
            // false, also demands a name. An empty EventName therefore keeps the window open
            // whichever button is pressed.
            if (string.IsNullOrEmpty(EventName.Text))
            {
                var binding = new Action_Error();
                binding.SetBinding(this, TagProperty);
                SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Information,
                    Properties.Resources.InvalidAction);
                return;
            }

            Tag = false;
            this.Close();
        }
        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(EventName.Text))
            {
                // Tag's value after Action_Error binds to it is shown as the message, and the
                // window stays open.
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

            // Empty text gets a red border of 1.5. Non-empty text gets the hover colour under the
            // pointer with its thickness unchanged, or otherwise the idle colour at thickness 1.
            if (textBox != null && string.IsNullOrEmpty(textBox.Text))
            {
                textBox.BorderBrush = Brushes.Red;
                textBox.BorderThickness = new Thickness(1.5, 1.5, 1.5, 1.5);
            }
            else
            {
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
    }
}
