/*
 * Code-behind for a tone action dialog. The constructor fills a combo box with the ToneIdentifiers
 * names that begin with "Repeating" and selects the first one. Changing the selection shows or
 * hides the time inputs, and numeric fields are clamped when their editor opens. Tag holds the
 * outcome: false from the cancel button, and true from OK once the event name is non-empty. An
 * empty name shows a warning instead and keeps the window open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Controls;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.MessageBox;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Логика взаимодействия для Actions.xaml
    /// </summary>
    public partial class Actions
    {
        public Actions()
        {
            InitializeComponent();
            // FindResource throws when the key is missing, so this null check only covers a
            // resource of another type; in that case the default style is kept.
            var mainWindowStyle = FindResource("MainWindowStyle") as Style;
            if (mainWindowStyle != null)
                Style = mainWindowStyle;
            var items = new List<string>();
            foreach (ToneIdentifiers tone in Enum.GetValues(typeof(ToneIdentifiers)))
            {
                items.Add(tone.ToString());
            }
            // Only names starting with "Repeating" are offered, and the enum must contain at least
            // one, because First below throws on an empty list.
            var resultItems = items.Where(x => x.StartsWith("Repeating")).ToList();
            BoxItems.ItemsSource = new ListCollectionView(resultItems);
            BoxItems.Text = resultItems.First();
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and reports true to the
            // caller.
            DialogResult = true;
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

        private void BoxItems_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = sender as ComboBox;
            if (box != null)
            {
                // Every offered name starts with "Repeating", which also matches "Repeat", so with
                // this list the time inputs stay shown. Hidden rather than Collapsed keeps their
                // layout space.
                if (!box.SelectedValue.ToString().StartsWith("Repeat"))
                {
                    Time.Visibility = Visibility.Hidden;
                    LabTime.Visibility = Visibility.Hidden;
                }
                else
                {
                    Time.Visibility = Visibility.Visible;
                    LabTime.Visibility = Visibility.Visible;
                }
            }
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null && string.IsNullOrEmpty(tb.Text))
            {
                // A red border that is 1.5 thick marks the required name as empty.
                tb.BorderBrush = Brushes.Red;
                tb.BorderThickness = new Thickness(1.5, 1.5, 1.5, 1.5);
            }
            else
            {
                // For non-empty text, the border is blue while the pointer is over the box and the
                // standard grey 1-pixel border otherwise. The hover branch leaves the thickness as
                // it was.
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

        private void TextBoxButtons_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var toggle = sender as TextBoxButtons;
            if (toggle != null)
            {
                // TryParse leaves value at 0 when the text is not a whole number or overflows int.
                // Because 0 lies inside -127..127, such text is left unchanged. "200" becomes
                // "127" and "-300" becomes "-127".
                int value;
                int.TryParse(toggle.Enable, out value);
                if (value > 127)
                    toggle.Enable = "127";
                else if (value < -127)
                    toggle.Enable = "-127";
            }
        }

        private void Time_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var toggle = sender as TextBoxButtons;
            if (toggle != null)
            {
                // Clamped to 1..3600: "5000" becomes "3600", while "0", empty or non-numeric text
                // parses to 0 and becomes "1".
                int value;
                int.TryParse(toggle.Enable, out value);
                if (value > 3600)
                    toggle.Enable = "3600";
                else if (value < 1)
                    toggle.Enable = "1";
            }
        }
    }
}
