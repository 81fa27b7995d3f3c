/*
 * Code-behind for a dialog that picks regions for a region condition and gives it a name. OK needs
 * at least one selected region and a non-empty EventName. It then rebuilds the Regions list of the
 * DataContext, when that is a DecoratorRegionCondition, from the selected items' text, sets Tag to
 * true and closes. Cancel sets Tag to false and closes. The remaining handlers only recolour
 * borders: the region selector turns red while it is empty and the pointer is away, and the name
 * box turns red while its text is empty.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.MessageBox;
using Action_Error = GALVETIX.Swift.CPS.Rules.Properties.Bindings.Action_Error;
using DecoratorRegionCondition = GALVETIX.Swift.EL.Objects.Decorator.RegionCondition;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Interaction logic for RegionCondition.xaml
    /// </summary>
    public partial class RegionCondition : Window
    {
        /// <summary>
        /// The default value is null, so Regions2 holds no collection until one is assigned.
        /// </summary>
        public static readonly DependencyProperty Regions2Property = DependencyProperty.Register(
           "Regions2", typeof(ObservableCollection<SwiftElRegion>), typeof(RegionCondition), new FrameworkPropertyMetadata((FrameworkPropertyMetadata) null));

        public ObservableCollection<SwiftElRegion> Regions2
        {
            get { return (ObservableCollection<SwiftElRegion>) GetValue(Regions2Property); }
            set { SetValue(Regions2Property, value); }
        }

        public RegionCondition()
        {
            InitializeComponent();
            // FindResource throws when the key is missing, so this null check only skips a
            // resource that is not a Style.
            var res = FindResource("MainWindowStyle") as Style;
            if (res != null)
                Style = res;
        }

        private void ButtonBase_OnCLick(object sender, RoutedEventArgs e)
        {
            Tag = false;
            this.Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            // Regions are checked before the name, so an empty selection reports
            // Error_Region_Condition even when EventName is also empty.
            if (Actions.SelectedItems != null && Actions.SelectedItems.Any())
            {
                if (string.IsNullOrEmpty(EventName.Text))
                {
                    var binding = new Action_Error();
                    binding.SetBinding(this, TagProperty);
                    // The message text is whatever Tag holds after the binding targets it. The
                    // return keeps the window open so the input can be corrected.
                    SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Information,
                        Properties.Resources.InvalidAction);
                    return;
                }
                // If DataContext is not a DecoratorRegionCondition, nothing is written, yet Tag
                // still becomes true and the window closes.
                var condition = DataContext as DecoratorRegionCondition;
                if (condition != null && Actions != null && Actions.SelectedItems != null)
                {
                    // The list is replaced, not merged. With selected items whose text reads
                    // North, South, North, it ends as [North, South], and earlier regions that are
                    // not selected are dropped.
                    condition.Regions.Clear();
                    foreach (var region in Actions.SelectedItems)
                    {
                        if (!condition.Regions.Any(x=>x == region.ToString()))
                        {
                            condition.Regions.Add(region.ToString());
                        }
                    }
                }
                Tag = true;
                this.Close();
            }
            else
            {
                var binding = new Error_Region_Condition();
                binding.SetBinding(this, TagProperty);
                SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Information,
                    Properties.Resources.InvalidAction);
            }
        }



        private void Actions_OnChangedLanguage(object sender, RoutedEventArgs e)
        {
            var region = sender as MultiSelectComboBox;
            // Any selection clears the red marker, and an empty selection sets it.
            if (region != null && region.SelectedItems.Count > 0)
            {
                region.BorderBrush = Brushes.Transparent;
            }
            else
            {
                if (region != null) region.BorderBrush = Brushes.Red;
            }
        }

        private void MyRegions_OnMouseEnter(object sender, MouseEventArgs e)
        {
            var region = sender as MultiSelectComboBox;
            // Hovering hides the red marker of an empty selector, and leaving restores it. When
            // something is selected, both mouse handlers do nothing.
            if (region != null && region.SelectedItems.Count == 0)
            {
                region.BorderBrush = Brushes.Transparent;
            }
        }

        private void MyRegions_OnMouseLeave(object sender, MouseEventArgs e)
        {
            var region = sender as MultiSelectComboBox;
            if (region != null && region.SelectedItems.Count == 0)
            {
                region.BorderBrush = Brushes.Red;
            }
        }

        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
           
            var textBox = sender as TextBox;

            // Empty text gets a red border of 1.5. Non-empty text under the pointer gets a fixed
            // hover colour and keeps its current thickness. Otherwise it gets a fixed idle colour
            // at thickness 1.
            if (textBox != null && string.IsNullOrEmpty(textBox.Text))
            {
                textBox.BorderBrush = Brushes.Red;
                textBox.BorderThickness=new Thickness(1.5,1.5,1.5,1.5);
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
