/*
 * Code-behind for a radial-region radius condition dialog that works on an
 * EL.Objects.Decorator.RadialRegionRadiusCondition taken from DataContext. On load, the name of
 * the current region is shown. Picking a SwiftElRadialRegion in the Actions selector copies its
 * name into RegionName. OK needs a region, either selected or already stored on the decorator,
 * plus a non-empty event name, and each failure shows its own warning. Tag ends as false after
 * cancel and true after a successful OK.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Rules.Properties.Bindings;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.MessageBox;


namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Логика взаимодействия для RadialRegionRadiusCondition.xaml
    /// </summary>
    public partial class RadialRegionRadiusCondition
    {
        public ObservableCollection<SwiftElRadialRegion> Regions2
        {
            get { return (ObservableCollection<SwiftElRadialRegion>)GetValue(Regions2Property); }
            set { SetValue(Regions2Property, value); }
        }

        /// <summary>
        /// Registered with a null default, so Regions2 stays null until a caller or binding sets
        /// it.
        /// </summary>
        public static readonly DependencyProperty Regions2Property =
            DependencyProperty.Register("Regions2", typeof(ObservableCollection<SwiftElRadialRegion>),
                typeof(RadialRegionRadiusCondition), new FrameworkPropertyMetadata(null));

        public RadialRegionRadiusCondition()
        {
            InitializeComponent();
            var mainWindowStyle = FindResource("MainWindowStyle") as Style;
            if (mainWindowStyle != null)
                Style = mainWindowStyle;
            // Reading DataContext on Loaded picks up a context that was assigned after
            // construction.
            Loaded += RadialRegionRadiusCondition_Loaded;
        }

        private void RadialRegionRadiusCondition_Loaded(object sender, RoutedEventArgs e)
        {
            // The fully qualified name selects the decorator type, since this window class has the
            // same short name.
            var decorator = DataContext as EL.Objects.Decorator.RadialRegionRadiusCondition;
            if (decorator != null && decorator.RadialRegion != null)
            {
                RegionName.Text = decorator.RadialRegion.Name;
                var region = decorator.RadialRegion;
                Regions2.IndexOf(region);
            }
        }

        private void ButtonBase_OnCLick(object sender, RoutedEventArgs e)
        {
            // False in Tag marks the dialog as cancelled.
            Tag = false;
            Close();
        }

        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            var decorator = DataContext as EL.Objects.Decorator.RadialRegionRadiusCondition;
            // If DataContext is not this decorator type, OK does nothing and the dialog stays
            // open.
            if (decorator != null)
            {
                // Either a region chosen in the selector or one already on the decorator passes
                // this check. With neither, the Error_Region_Condition warning is shown and the
                // name is not checked.
                if (Actions.SelectedItem != null || decorator.RadialRegion != null)
                {
                    if (string.IsNullOrEmpty(EventName.Text))
                    {
                        var error = new Action_Error();
                        // The warning text is read from Tag after Action_Error.SetBinding has been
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
                else
                {
                    var error = new Error_Region_Condition();
                    error.SetBinding(this, TagProperty);
                    MessageBox.MessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Warning, Properties.Resources.InvalidAction,
                        SwiftMessageBoxButtons.OnlyOK, null, null, null);
                }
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

        private void Actions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, or an item that is not a SwiftElRadialRegion, leaves RegionName
            // unchanged.
            var region = Actions.SelectedItem as SwiftElRadialRegion;
            if (region != null)
            {
                RegionName.Text = region.Name;
            }
        }
    }

}
