/*
 * Code-behind for a dialog that takes the shared window style and will not let either confirm
 * button close it while the EventName box is empty. On empty text, both confirm handlers bind Tag
 * through Action_Error, show Tag's text as a warning and keep the window open. Otherwise they
 * store a bool in Tag, true for OK and false for the other button, and close. The close button
 * ends the dialog through DialogResult instead.
 */
#region Other

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Controls;
using GALVETIX.Swift.CPS.Rules.Properties;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.MessageBox;

#endregion

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    ///     Логика взаимодействия для BeaconPresenceCondition.xaml
    /// </summary>
    public partial class BeaconPresenceCondition : Window
    {
        public BeaconPresenceCondition()
        {
            InitializeComponent();
            // Stick to general window styling
            Style tryFindResource = FindResource("MainWindowStyle") as Style;
            if (tryFindResource != null)
                Style = tryFindResource;
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // On a window opened with ShowDialog this closes it and makes ShowDialog return false;
            // Tag is left untouched here.
            DialogResult = false;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(EventName.Text))
            {
                //Определить привязку св-ва Tag в элементе
                var propBinding = new Action_Error();
                // The binding fills Tag, and the next call shows Tag's value as the warning text,
                // so this step must come first.
                propBinding.SetBinding(this, TagProperty);
                MessageBox.MessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Warning,
                    Properties.Resources.InvalidAction, SwiftMessageBoxButtons.OnlyOK);
                return;
            }
            // The local assignment overwrites whatever the binding put into Tag on an earlier
            // failed click.
            Tag = false;

            Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(EventName.Text))
            {
                //Определить привязку св-ва Tag в элементе
                var propBinding = new Action_Error();
                propBinding.SetBinding(this, TagProperty);
                MessageBox.MessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Warning,
                    Properties.Resources.InvalidAction, SwiftMessageBoxButtons.OnlyOK);
                return;
            }
            Tag = true;

            Close();
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null && string.IsNullOrEmpty(textBox.Text))
            {
                textBox.BorderBrush = Brushes.Red;
                textBox.BorderThickness = new Thickness(1.5, 1.5, 1.5, 1.5);
                return;
            }

            // The hover branch keeps the current thickness, so a 1.5 border left from an empty
            // state stays until the text changes while the pointer is away.
            if (textBox.IsMouseOver)
            {
                textBox.BorderBrush =
                    new SolidColorBrush(
                        Color.FromArgb(255, 62, 153, 240));
            }
            else
            {
                textBox.BorderBrush =
                    new SolidColorBrush(
                        Color.FromArgb(255, 168, 168, 168));
                textBox.BorderThickness = new Thickness(1, 1, 1, 1);
            }
        }

        private void TextBoxButtons_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var enableTextbox = sender as TextBoxButtons;
            if (enableTextbox != null)
            {
                // Enable is raised to at least 1, so "0" or "-5" becomes "1"; non-numeric text
                // is left as it is.
                int enableValue;
                if (int.TryParse(enableTextbox.Enable, out enableValue) && enableValue <= 0)
                {
                    enableTextbox.Enable = "1";
                }
            }
        }
    }
}
