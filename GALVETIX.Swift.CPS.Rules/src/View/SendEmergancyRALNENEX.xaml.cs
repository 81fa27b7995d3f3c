/*
 * Dialog for picking one of five event names and entering a name, which reports its outcome
 * through Tag. The constructor fills BoxItems with the names of five TEvent values; choosing
 * UserEvent1 opens row 2 of the Root grid, and any other choice collapses it. OK stays open with
 * an error while EventName is empty, otherwise sets Tag to true and closes; the cancel handler
 * sets Tag to false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Properties;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.MessageBox;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    /// Логика взаимодействия для SendEmergancyRALNENEX.xaml
    /// </summary>
    public partial class SendEmergancyRALNENEX : Window
    {
        public SendEmergancyRALNENEX()
        {
            InitializeComponent();

            // FindResource throws when the key is missing, so the null check only covers a
            // resource that is not a Style.
            var style = FindResource("MainWindowStyle") as Style;
            if (style != null)
            {
                this.Style = style;
            }

            // Items are enum member names held as strings, so the selection handler compares
            // against strings such as "UserEvent1".
            var values = new List<string>();

            values.Add(TEvent.SetLightsOn.ToString());
            values.Add(TEvent.SetLightsOff.ToString());
            values.Add(TEvent.UserEvent1.ToString());
            values.Add(TEvent.ButtonActivated.ToString());
            values.Add(TEvent.SetChannel.ToString());

            BoxItems.ItemsSource = new ListCollectionView(values);
            
            Loaded += SendEmergancyRALNENEX_Loaded;
        }

        private void SendEmergancyRALNENEX_Loaded(object sender, RoutedEventArgs e)
        {
            var model = DataContext;
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if(textBox != null)
            {
                // An empty name gets a thicker red border as a required-field cue; a filled box
                // turns blue under the mouse and otherwise grey at width 1.
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    textBox.BorderBrush = Brushes.Red;
                    textBox.BorderThickness = new Thickness(1.5, 1.5, 1.5, 1.5);
                }
                else
                {
                    if (textBox.IsMouseOver)
                    {
                        textBox.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 62, 153, 240));
                    }
                    else
                    {
                        textBox.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 168, 168, 168));
                        textBox.BorderThickness = new Thickness(1);
                    }
                }
            }
        }

        #region EventsButton

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Tag = false;
            Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(EventName.Text))
            {
                // The error text is bound into Tag, so Tag holds that text instead of a bool and
                // is read back for the message; the window stays open.
                var empty = new Properties.Bindings.Action_Error();
                empty.SetBinding(this, TagProperty);

                SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Error, Properties.Resources.InvalidAction);
                return;
            }

            var model = DataContext;
            
            // Tag true signals acceptance to a caller that parses Tag as a bool after ShowDialog
            // returns.
            Tag = true;

            Close();
        }

        #endregion

        private void BoxItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row 2 only gets height (30) for UserEvent1; the row definition is replaced rather
            // than resized.
            if (BoxItems.SelectedValue != null && BoxItems.SelectedValue.Equals("UserEvent1"))
            {
                Root.RowDefinitions[2] = new RowDefinition {Height = new GridLength(30)};
            }
            else
            {
                Root.RowDefinitions[2] = new RowDefinition { Height = new GridLength(0) };

            }
        }
    }
}
