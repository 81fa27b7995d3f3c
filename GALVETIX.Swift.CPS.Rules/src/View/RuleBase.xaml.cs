/*
 * Code-behind for the rule editor window: it creates a RuleViewModel as the DataContext, fills the
 * event, action and condition pickers from string-array resources, and handles the clicks that
 * delete, reorder and select the rule's actions and conditions. Any edit to those lists sets
 * Rule.Aplly to false, while the Model dependency property and a successful OK set it back to
 * true. On OK, region-based events copy the selections of MyRegions multi-select combo boxes into
 * the event before the window closes with Tag true; cancelling closes with Tag false. Smaller
 * handlers keep validation borders and the numeric ranges of input boxes in step.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GALVETIX.Swift.CPS.Rules.Controls;
using GALVETIX.Swift.CPS.Rules.Helper;
using GALVETIX.Swift.CPS.Rules.ViewModel;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.MessageBox;
using Application = System.Windows.Application;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.View
{
    /// <summary>
    /// Interaction logic for RuleBase.xaml
    /// </summary>
    public partial class RuleBase : Window
    {
        #region Add or Remove selected Item

        /// <summary>
        /// Deletes the action or condition whose name matches the clicked button's DataContext. The
        /// lookup goes through the rule's lists by CheckName rather than by reference. The rule is
        /// then marked unapplied and the name is dropped from HelperNames.NamesResult.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                var viewModel = this.DataContext as RuleViewModel;
                if (viewModel?.Rule != null)
                {
                    var model = button.DataContext as DecoratorActions;
                    if (model != null)
                    {
                        // Only the first match is removed; if no entry reports the name, nothing
                        // changes, including Aplly and NamesResult.
                        var remove= viewModel.Rule.ActionList
                                        .Where(x => x.CheckName(model.GetName()))
                            .FirstOrDefault();
                        if (remove != null)
                        {
                            viewModel.Rule.ActionList.Remove(remove);
                            viewModel.Rule.Aplly = false;
                            // The name removed is taken from the list entry found, not from the
                            // button's model.
                            HelperNames.NamesResult.Remove(remove.GetName());
                        }
                            
                    }
                    // Checked independently of the action branch, so a DataContext of neither type
                    // leaves both lists untouched.
                    var modelCond = button.DataContext as DecoratorConditions;
                    if (modelCond != null)
                    {
                        var remove = viewModel.Rule.ConditionList
                              .Where(x => x.CheckName(modelCond.GetName()))
                            .FirstOrDefault();
                        if (remove != null)
                        {
                            viewModel.Rule.ConditionList.Remove(remove);
                            viewModel.Rule.Aplly = false;
                            HelperNames.NamesResult.Remove(remove.GetName());
                        }
                            
                    }
                }
            }
        }

        /// <summary>
        /// Selects the list item under the pointer before the ListBox handles the press. A press
        /// that lands directly on an Image or Border is left to those elements.
        /// </summary>
        private void ListboxCondition_OnPreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var listBox = sender as ListBox;
            var source = e.OriginalSource;

            // GetType is compared exactly, so subclasses of Image or Border still fall through to
            // selection. The unbraced if governs the whole listBox block below.
            if(source.GetType() != typeof(Image) && source.GetType() != typeof(Border))
            if (listBox != null)
            {
                // ContainerFromElement walks up from the clicked element to the ListBoxItem that
                // holds it; it is null for presses outside any item, such as empty space in the
                // list.
                var itemSelected =
                    ItemsControl.ContainerFromElement((ItemsControl)listBox, e.OriginalSource as DependencyObject) as ListBoxItem;
                if (itemSelected != null)
                {
                    if (itemSelected.Content is DecoratorConditions)
                    {
                        // For a condition, the condition list's selection is cleared first so that
                        // setting IsSelected below leaves one selected item; the action branch
                        // clears the sender list instead.
                        listboxCondition.SelectedIndex = -1;
                        RootActionsCondit.Tag = "1";
                        itemSelected.IsSelected = true;
                    }
                    else if (itemSelected.Content is DecoratorActions)
                    {
                        listBox.SelectedIndex = -1;
                        RootActionsCondit.Tag = "1";
                        itemSelected.IsSelected = true;
                    }
                 }
            }
        }
        /// <summary>
        /// Moves the matching action one place down in ActionList. Example with three actions and
        /// the match at index 1: 1 &lt; 2, so it is removed and reinserted at index 2, becoming
        /// last. A match already at index 2 fails the test and nothing moves.
        /// </summary>
        private void ButtonBase_OnClick3(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                var viewModel = this.DataContext as RuleViewModel;
                if (viewModel?.Rule != null)
                {
                    var model = button.DataContext as DecoratorActions;
                    if (model != null)
                    {
                        var itemToAdd = viewModel.Rule.ActionList
                                        .Where(x => x.CheckName(model.GetName()))
                            .FirstOrDefault();
                        int foundIndex = viewModel.Rule.ActionList.IndexOf(itemToAdd);
                        if (foundIndex < viewModel.Rule.ActionList.Count - 1)
                        {
                            // After Remove, the later items shift left by one, so inserting at
                            // foundIndex + 1 places the action just after its former next
                            // neighbour.
                            viewModel.Rule.ActionList.Remove(itemToAdd);
                            viewModel.Rule.ActionList.Insert(foundIndex + 1, itemToAdd);

                            viewModel.Rule.Aplly = false;
                        }
                    }
                }
            }
        }
        #endregion
        #region Order of Selected Item and Deletion

        /// <summary>
        /// Moves the matching action one place up and keeps listbox1's selection on it. A match at
        /// index 0, or no match (IndexOf gives -1), fails the &gt; 0 test and changes nothing.
        /// </summary>
        private void ButtonBase_OnClick2(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                var viewModel = this.DataContext as RuleViewModel;
                if (viewModel?.Rule != null)
                {
                    var model = button.DataContext as DecoratorActions;
                    if (model != null)
                    {
                        var itemToAdd = viewModel.Rule.ActionList
                                        .Where(x => x.CheckName(model.GetName()))
                            .FirstOrDefault();
                        int foundIndex = viewModel.Rule.ActionList.IndexOf(itemToAdd);
                        if (foundIndex > 0)
                        {
                            // Removing first does not disturb earlier positions, so foundIndex - 1
                            // is still the previous item's slot. With the match at index 2, it
                            // lands at 1 and SelectedIndex becomes 1.
                            viewModel.Rule.ActionList.Remove(itemToAdd);
                            viewModel.Rule.ActionList.Insert(foundIndex - 1, itemToAdd);

                            viewModel.Rule.Aplly = false;
                            listbox1.SelectedIndex = foundIndex-1;
                        }
                    }
                }
            }
        }

        #endregion
        #region Select Event

        /// <summary>
        /// Runs when an event type is picked. It reveals the action and condition pickers and
        /// lists, then points the presenter at the new selection.
        /// </summary>
        private void BoxItems_OnSelected(object sender, RoutedEventArgs e)
        {
            BoxActions2.Visibility = Visibility.Visible;
            BoxActions.Visibility = Visibility.Visible;
            this.ActionsText.Visibility = Visibility.Visible;
            listboxCondition.Visibility = Visibility.Visible;
            CondText.Visibility = Visibility.Visible;
            listbox1.Visibility = Visibility.Visible;
            var comboBox = sender as ComboBox;
            if (comboBox != null && presenter != null)
            {
                EventText.Text = comboBox.SelectedValue.ToString();
                var viewModel = this.DataContext as RuleViewModel;
                // Content receives the selected index as an int, not the selected item; the
                // DataContext set below is the rule's Events object.
                presenter.Content = comboBox.SelectedIndex;
                if (viewModel != null)
                {
                    presenter.DataContext = viewModel.Rule.Events;
                    // NameType stores the selected item's text with surrounding whitespace
                    // trimmed.
                    viewModel.Rule.NameType = comboBox.SelectedItem.ToString().Trim();
                }
            }
        }

        #endregion
        #region Presenter_OnDataContextChanged

        /// <summary>
        /// Whenever the presenter's DataContext changes, it is forced back to the rule's Events, so
        /// the presenter does not keep an inherited or replaced context. Assigning a value equal to
        /// the current one raises no further change, so this settles once Events is set.
        /// </summary>
        private void Presenter_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var contentPresenter = sender as ContentPresenter;
            if (contentPresenter != null)
            {
                var model = this.DataContext as RuleViewModel;
                if (model != null)
                {
                    presenter.DataContext = model.Rule.Events;
                }
            }
        }

        #endregion
        #region dependency property Model

        /// <summary>
        /// Registered with a null default and no metadata flags, so a Rule handed in here flows one
        /// way into the view model through OnModelChanged.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register(
                "Model",
                typeof(Rule),
                typeof(RuleBase),
                new FrameworkPropertyMetadata(null, OnModelChanged));

        public Rule Model
        {
            get { return (Rule)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Depends on the constructor having set a RuleViewModel as DataContext. If it has not, or
        /// if the new value is null or not a Rule, the view model keeps its previous rule.
        /// </summary>
        private static void OnModelChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var view = obj as RuleBase;
            if (view != null && e.NewValue != null)
            {
                var viewModel = view.DataContext as RuleViewModel;
                var model = e.NewValue as Rule;
                if (viewModel != null && model != null)
                {
                    viewModel.Rule = model;
                    // A freshly supplied rule counts as applied until one of the list edits above
                    // sets Aplly to false.
                    viewModel.Rule.Aplly = true;
                }
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// The view model must be assigned here, before any Model value arrives, since
        /// OnModelChanged reads it from DataContext.
        /// </summary>
        public RuleBase()
        {
            this.InitializeComponent();
            var viewModel = new RuleViewModel();
            DataContext = viewModel;

            // FindResource throws when the key is missing, so these null checks only catch a
            // resource of another type. Each array is wrapped in its default collection view
            // before binding.
            var data = this.FindResource("TestCollection") as string[];
            if (data != null)
            {
                var collectionViewSource = System.Windows.Data.CollectionViewSource.GetDefaultView(data);

                BoxItems.ItemsSource = collectionViewSource;
            }
            var data2 = this.FindResource("ActionsCollection") as string[];
            if (data2 != null)
            {
                var collectionViewSource2 = System.Windows.Data.CollectionViewSource.GetDefaultView(data2);

                BoxActions.ItemsSource = collectionViewSource2;
            }
            var data3 = this.FindResource("ConditionsCollection") as string[];
            if (data3 != null)
            {
                var collectionViewSource3 = System.Windows.Data.CollectionViewSource.GetDefaultView(data3);

                BoxActions2.ItemsSource = collectionViewSource3;
            }
            // The style is assigned only when the resource is a Style; otherwise the window keeps
            // its current style.
            var style = this.FindResource("MainWindowStyleUnderWindow") as Style;
            if (style != null)
            {
                this.Style = style;
            }
        }

        /// <summary>
        /// When the rule's Events is a region event, asks the rule to load its regions once for
        /// every MultiSelectComboBox named MyRegions in the visual tree. Templates not yet applied
        /// contribute no children to FindVisualChildren.
        /// </summary>
        private void RuleBase_Loaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as RuleViewModel;
            if (viewModel != null && viewModel.Rule != null && viewModel.Rule.Events is DecoratorRegionEvent)
            {
                var regionEventTemplate = FindResource("RegionEvent") as DataTemplate;
                var regionEventInputTemplate = FindResource("RegionEventInput") as DataTemplate;

                // The templates are looked up only to confirm that at least one is present as a
                // DataTemplate; neither is applied here.
                if ((regionEventTemplate != null || regionEventInputTemplate != null) )
                {
                    foreach (var combo in FindVisualChildren<MultiSelectComboBox>(this))
                    {
                        if (combo.Name != "MyRegions") continue;
                        viewModel.Rule.GetRegions();
                    }
                }
            }

        }

        #endregion

        /// <summary>
        /// Overload that passes 1 as the duration argument; its xDelta parameter becomes the target
        /// Canvas.Left value.
        /// </summary>
        private void PointItemY(FrameworkElement f, double xDelta)
        {
            PointItemY(f, xDelta, 1);
        }

        /// <summary>
        /// Animates Canvas.Left of f to yDelta, so f only moves if it sits in a Canvas. The
        /// milliseconds argument goes through TimeSpan.FromSeconds, so the value 1 reaches the
        /// target one second into the animation, which starts after a 0.5 s BeginTime.
        /// </summary>
        private static void PointItemY(FrameworkElement f, double yDelta, int milliseconds)
        {

            Storyboard move = new Storyboard();
            DoubleAnimationUsingKeyFrames xde = new DoubleAnimationUsingKeyFrames();
            LinearDoubleKeyFrame xdeTo1 = new LinearDoubleKeyFrame();
            xdeTo1.Value = yDelta;
            xdeTo1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(milliseconds));
            xde.BeginTime = TimeSpan.FromSeconds(0.5);
            xde.KeyFrames.Add(xdeTo1);

            Storyboard.SetTarget(xde, f);
            Storyboard.SetTargetProperty(xde, new PropertyPath("(Canvas.Left)"));

            move.Children.Add(xde);

            // The storyboard is started without a containing element; the animation finds f
            // through the SetTarget object reference.
            move.Begin();
        }

        private void TranslateItem(FrameworkElement f, double xDelta)
        {
            TranslateItem(f, xDelta, 1);
        }

        /// <summary>
        /// Slides f horizontally by xDelta through a new TranslateTransform. Replacing the
        /// transform discards any existing RenderTransform of f, so the slide always starts from X
        /// = 0. For xDelta 40 and a duration of 1, f ends 40 units right of its layout position 1.5
        /// s after the call.
        /// </summary>
        private static void TranslateItem(FrameworkElement f, double xDelta, int milliseconds)
        {

            Storyboard translateStoryboard = new Storyboard();

            TranslateTransform xt = new TranslateTransform();
            f.RenderTransform = xt;

            DoubleAnimationUsingKeyFrames xde = new DoubleAnimationUsingKeyFrames();
            LinearDoubleKeyFrame xdeTo1 = new LinearDoubleKeyFrame();
            xdeTo1.Value = xDelta;
            xdeTo1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(milliseconds));
            xde = new DoubleAnimationUsingKeyFrames();
            xde.BeginTime = TimeSpan.FromSeconds(0.5);
            xde.KeyFrames.Add(xdeTo1);

            Storyboard.SetTarget(xde, f);
            Storyboard.SetTargetProperty(xde, new PropertyPath("(RenderTransform).(TranslateTransform.X)"));

            translateStoryboard.Children.Add(xde);

            f.BeginStoryboard(translateStoryboard);
        }

        /// <summary>
        /// Search by visual children
        /// </summary>
        public IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {

            // Yields matches lazily, depth first and in child order. Each child is reported before
            // its own descendants, and the search continues beneath matches, so nested matches are
            // returned too. depObj itself is never yielded, and null yields nothing.
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Recursion runs for every child, matching or not, so the whole realised
                    // visual subtree is scanned.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        #region Close or Save Rule

        /// <summary>
        /// Cancels the edit: Tag false and Aplly false mark the rule as not accepted before the
        /// window closes. If the DataContext is not a RuleViewModel, the click does nothing and the
        /// window stays open.
        /// </summary>
        private void Close_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = this.DataContext as RuleViewModel;
            if (viewModel != null)
            {
                this.Tag = false;
                viewModel.Rule.Aplly = false; this.Close();
            }
        }

        /// <summary>
        /// Validate Rule and Save
        /// </summary>
        private void ButtonOk_OnClick(object sender, RoutedEventArgs e)
        {
            // An empty event name blocks saving. The box gets a 2-unit red border, which
            // EventName_OnTextChanged clears once text is typed.
            if (string.IsNullOrEmpty(EventName.Text))
            {
                EventName.BorderThickness = new Thickness(2, 2, 2, 2);
                EventName.BorderBrush = Brushes.Red;
                SwiftMessageBox.Show(CPS.Rules.Properties.Resources.CanNotSave , SwiftMessageBoxType.Warning,
                    "Error");
                return;
            }
            // The presenter's DataContext is kept equal to the rule's Events by
            // Presenter_OnDataContextChanged; only the two region event kinds need region
            // selections.
            var region = presenter.DataContext as DecoratorRegionEvent;
            var regionInput = presenter.DataContext as DecoratorRegionInputEvent;
            var save = false;
            var model = this.DataContext as RuleViewModel;
            if (model != null)
            {
                if (region != null || regionInput != null)
                {
                    var regionEventTemplate = FindResource("RegionEvent") as DataTemplate;
                    var regionEventInputTemplate = FindResource("RegionEventInput") as DataTemplate;

                    if ((regionEventTemplate != null || regionEventInputTemplate != null))
                    {

                        // Each MyRegions combo with at least one selection overwrites the event's
                        // Regions. If several qualify, the last one in tree order wins. Combos
                        // with no selection are skipped and leave save false.
                        foreach (var combo in FindVisualChildren<MultiSelectComboBox>(this))
                        {
                            if (combo.Name != "MyRegions") continue;
                            if (combo.SelectedItems == null || combo.SelectedItems.Count <= 0) continue;

                            if (region != null)
                            {
                                // The selected strings are copied into a new collection, so later
                                // changes to the combo's selection do not alter the saved regions.
                                region.Regions = new ObservableCollection<string>(combo.SelectedItems.Cast<string>());
                            }
                            else
                            {
                                regionInput.Regions = new ObservableCollection<string>(combo.SelectedItems.Cast<string>());
                            }
                            save = true;
                        }
                    }

                    // Region events are saved only when some MyRegions combo had a selection.
                    // Otherwise the window stays open and a warning is shown.
                    if (save)
                    {
                        this.Tag = true;
                        model.Rule.Aplly = true;
                        this.Close();

                    }
                    else
                    {
                        #region Binding

                        // Tag.ToString() supplies the warning text after Error_Region.SetBinding
                        // is applied to the window's TagProperty, so on this path Tag is no longer
                        // the bool set elsewhere.
                        var binding = new CPS.Rules.Properties.Bindings.Error_Region();
                        binding.SetBinding(this, TagProperty);

                        // If the handler runs off the UI thread, the message box is raised through
                        // the application dispatcher. Invoke blocks until the delegate has run.
                        if (!Application.Current.Dispatcher.CheckAccess())
                        {
                            var app = Application.Current;
                            if (app != null)
                            {
                                app.Dispatcher.Invoke(new Action(() =>
                                {
                                    SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Warning,
                                    "Invalid Rule");
                                    // This return only leaves the lambda; the handler ends after
                                    // this block either way.
                                    return;
                                }));
                            }
                        }
                        else
                        {
                            SwiftMessageBox.Show(Tag.ToString(), SwiftMessageBoxType.Warning,
                            "Invalid Rule");
                            return;
                        }

                        #endregion 
                    }
                }
                else
                {
                    // Events of any other kind need no region check and are saved directly.
                    this.Tag = true;

                    model.Rule.Aplly = true;
                    this.Close();
                }
            }
        }

        #endregion
        #region Validate Items Selected of MultiComboBox

        /// <summary>
        /// Shows a red border while the multi-select box has no selection and hides it once
        /// something is selected.
        /// </summary>
        private void Actions_OnChangedLanguage(object sender, RoutedEventArgs e)
        {
            var box = sender as MultiSelectComboBox;
            if (box != null)
            {
                if (box.SelectedItems.Count > 0)
                {
                    box.BorderBrush = Brushes.Transparent;
                }
                else
                {
                    box.BorderBrush = Brushes.Red;
                }

            }
        }

        /// <summary>
        /// Hovering an empty box hides its red border, and MouseLeave restores it while the
        /// selection is still empty. The warning therefore shows only while the pointer is away.
        /// </summary>
        private void MyRegions_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var box = sender as MultiSelectComboBox;
            if (box != null && box.SelectedItems != null && box.SelectedItems.Count == 0)
            {
                box.BorderBrush = Brushes.Transparent;
            }
        }

        private void MyRegions_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var box = sender as MultiSelectComboBox;

            if (box != null)
            {
                // A null SelectedItems counts as empty here.
                if (box.SelectedItems == null || box.SelectedItems.Count == 0)
                {
                    box.BorderBrush = Brushes.Red;
                }
            }
        }

        #endregion

        public ObservableCollection<SwiftElRegion> Regions2
        {
            get { return (ObservableCollection<SwiftElRegion>)GetValue(Regions2Property); }
            set { SetValue(Regions2Property, value); }
        }

        /// <summary>
        /// Registered with a null default and no change callback, so setting Regions2 only stores
        /// the collection.
        /// </summary>
        public static readonly DependencyProperty Regions2Property =
            DependencyProperty.Register(
                "Regions2",
                typeof(ObservableCollection<SwiftElRegion>),
                typeof(RuleBase),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Undoes the error styling from ButtonOk_OnClick once a name is typed. The brush is
        /// compared by reference with Brushes.Red, so only that brush triggers the reset to a
        /// 1-unit transparent border.
        /// </summary>
        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(EventName.Text))
            {
                if (EventName.BorderBrush == Brushes.Red)
                {
                    EventName.BorderThickness = new Thickness(1, 1, 1, 1);
                    EventName.BorderBrush = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Clamps the value to the range 1 to 360. Text that is not a number is set to 1.
        /// </summary>
        private void ManDown_OpenNoteBook(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBoxButtons;
            if (box != null)
            {
                // TryParse leaves value at 0 on failure, which is why non-numbers fall to 1. Text
                // too large for an int, such as 99999999999, also fails and becomes 1 rather than
                // 360. Example: "400" becomes "360", "0" or "-5" becomes "1", and "200" is left as
                // typed.
                int value;
                int.TryParse(box.Enable, out value);
                if (value > 360)
                {
                    box.Enable = "360";
                }
                else if (value < 1)
                {
                    box.Enable = "1";
                }
            }
        }

        /// <summary>
        /// Clamps the value to the range 1 to 999. Text that is not a number is set to 1, as above.
        /// </summary>
        private void TextBoxButtons_OnOpenNoteBook(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBoxButtons;
            if (box != null)
            {
                // Same parsing as above: "1000" becomes "999", and "abc" or "0" becomes "1". An
                // out-of-range number such as 5000000000 fails to parse and also becomes "1".
                int value;
                int.TryParse(box.Enable, out value);
                if (value > 999)
                {
                    box.Enable = "999";

                }
                else if (value < 1)
                {
                    box.Enable = "1";
                }
            }
        }
    }
}
