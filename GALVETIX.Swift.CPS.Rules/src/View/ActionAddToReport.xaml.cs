/*
 * Code-behind for the dialog that edits an add-to-report action. OK needs a non-empty EventName,
 * then sets Tag to true and closes. The cancel button sets Tag to false and closes, while
 * closeButton_Click ends the dialog through DialogResult instead. EventName's border turns red
 * while its text is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.MessageBox;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    /// Interaction logic for ActionAddToReport.xaml
    /// </summary>
    public partial class ActionAddToReport : Window
    {
        
        public ActionAddToReport()
        {
            InitializeComponent();
            var res = FindResource("MainWindowStyle") as Style;
            if (res != null)
                Style = res;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window, but it throws InvalidOperationException
            // unless the window was opened with ShowDialog. Tag is not changed on this path.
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
                var binding = new Action_Error();
                binding.SetBinding(this, TagProperty);
                // The message shows Tag's value after Action_Error binds to it. The return keeps
                // the dialog open, so Tag is not set to true.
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
            
            // Empty text gives a red border of 1.5. Non-empty text under the pointer gets a fixed
            // hover colour with its thickness left as is, so a 1.5 border stays until the text
            // changes with the pointer away. Otherwise it gets a fixed idle colour at thickness 1.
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
