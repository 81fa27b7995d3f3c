using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.MessageBox;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    /// Interaction logic for ActionGPS.xaml
    /// </summary>
    public partial class ActionGPS : Window
    {
        public ActionGPS()
        {
            InitializeComponent();
            var res = FindResource("MainWindowStyle") as Style;
            if (res != null)
                Style = res;
            // Subscribed here so the check sees whatever DataContext was set before the window is
            // shown.
            Loaded += ActionGPS_Loaded;
        }

        /// <summary>
        /// A GPS is replaced by the AllGPS entry of its Name, so the list shows it (a rules file
        /// holds copies), or by the first Default entry, or null when none is Default, when its Name
        /// is not there. A null GPS is left unchanged.
        /// </summary>
        void ActionGPS_Loaded(object sender, RoutedEventArgs e)
        {
            var action = DataContext as DecoratorGPSAction;
            if (action != null && action.GPS != null && !HelperRegions.AllGPS.Contains(action.GPS))
            {
                 action.GPS = HelperRegions.AllGPS.FirstOrDefault(x => x.Name == action.GPS.Name) ?? HelperRegions.AllGPS.Where(x=>x.Default).FirstOrDefault();
            }
        }

        /// <summary>
        /// Setting DialogResult closes the window and is valid only when it was opened with
        /// ShowDialog.
        /// </summary>
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Tag = false;
            this.Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            // The name check runs first, so an empty name returns before any GPS fallback is
            // written.
            if (string.IsNullOrEmpty(EventName.Text))
            {
                var binding = new Action_Error();
                binding.SetBinding(this, TagProperty);
                SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Information,
                    Properties.Resources.InvalidAction);
                return;
            }
            // With nothing selected, the first Default entry is written into the action, or null
            // when AllGPS has no Default entry.
            if (GPSText.SelectedValue==null  )
            {
                var action = DataContext as DecoratorGPSAction;
                if (action != null )
                {
                    action.GPS =  HelperRegions.AllGPS.Where(x => x.Default).FirstOrDefault();
                }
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

        private void GPSText_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedItem != null)
            {
                var comboITm = comboBox.ItemsSource;
                var currentItem = comboBox.SelectedItem;
            }
        }
    }
}
