/*
 * A window for building a list of CAN log entries. Nodes from GeneralTreeView enter the view
 * model's ListBoxCollection, which lstCars shows, by being dropped through SourceDrop or added
 * through InRight_OnClick. They leave it through InLeft_OnClick and DeleteAll_Click.
 * GeneralTreeView.Mode decides which node type is handled: DataCity when true, CanLogModel when
 * false. The CanLogViewModel created in the constructor holds the list, and most handlers reach it
 * through DataContext and do nothing when it is not that type. ItemsCanLog works both ways: a
 * collection assigned before lstCars has a source is loaded into the view model, and
 * CreateCanLog_OnClick writes the current entries back into it before closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;
using ListBox = System.Windows.Controls.ListBox;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Interaction logic for CanLogView.xaml
    /// </summary>
    public partial class CanLogView : Window
    {
        /// <summary>
        /// Registered with OnCheckItems as its change callback, so every assignment of a new
        /// collection, including the one in CreateCanLog_OnClick, passes through that check.
        /// </summary>
        public static readonly DependencyProperty ItemsCanLogProperty =
            DependencyProperty.Register("ItemsCanLog", typeof(ObservableCollection<ICanLogResult>), typeof(CanLogView),
                new FrameworkPropertyMetadata(null, OnCheckItems));

        public ObservableCollection<ICanLogResult> ItemsCanLog
        {
            get { return (ObservableCollection<ICanLogResult>)GetValue(ItemsCanLogProperty); }
            set { SetValue(ItemsCanLogProperty, value); }
        }

        /// <summary>
        /// Forwards a newly assigned collection to CreateLoadedItems only while lstCars has no
        /// ItemsSource, so it can seed the list only before anything has been added. A null value,
        /// or a view whose DataContext is not a CanLogViewModel, is ignored.
        /// </summary>
        private static void OnCheckItems(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CanLogView view = d as CanLogView;
            ObservableCollection<ICanLogResult> items = e.NewValue as ObservableCollection<ICanLogResult>;
            if (items != null && view != null && view.lstCars.ItemsSource == null)
            {
                CanLogViewModel model = view.DataContext as CanLogViewModel;
                model?.CreateLoadedItems(items);
            }
        }

        /// <summary>
        /// Holds entries added by InRight_OnClick, each also added to the view model's list that
        /// lstCars shows; an entry whose name is already in that list is not added again.
        /// </summary>
        private readonly ObservableCollection<ICanLogResult> chosenItems = new ObservableCollection<ICanLogResult>();

        private readonly List<ListMatchBorder> ListBoxCollection = new List<ListMatchBorder>();

        public CanLogView()
        {
            InitializeComponent();

            // FindResource searches the window's resources and then the application's; the result
            // is applied only when it is a Style.
            Style style = FindResource("MainWindowStyleUnderWindow") as Style;
            if (style != null)
                Style = style;

            // Each window creates its own CanLogViewModel, and GeneralTreeView is given the same
            // instance, so both parts of the window work on one view model.
            CanLogViewModel model = new CanLogViewModel();
            DataContext = model;

            GeneralTreeView.DataContext = model;

            Loaded += CanLogView_Loaded;
            Unloaded += CanLogView_Unloaded;
        }

        /// <summary>
        /// Detaches Col_CollectionChanged from the list's current collection; when lstCars has no
        /// ObservableCollection&lt;ListMatchBorder&gt; source, nothing is detached.
        /// </summary>
        private void CanLogView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is CanLogViewModel model)
            {
                if (lstCars.ItemsSource is ObservableCollection<ListMatchBorder> collection)
                    collection.CollectionChanged -= Col_CollectionChanged;
            }
        }

        private void CanLogView_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler removes itself first, so any later Loaded event neither resets Mode nor
            // attaches Col_CollectionChanged a second time.
            Loaded -= CanLogView_Loaded;
            if (DataContext is CanLogViewModel model)
            {
                model.Mode = false;
                // The scroll handler is attached only if lstCars already has an
                // ObservableCollection<ListMatchBorder> source at this moment.
                if (
                    lstCars.ItemsSource is ObservableCollection<ListMatchBorder> collection)
                    collection.CollectionChanged += Col_CollectionChanged;
            }
        }

        #region SourceList

        /// <summary>
        /// Keeps the element that raised the selection, not the bound data item, in
        /// GeneralTreeView.Tag.
        /// </summary>
        private void GroupView_Selected(object sender, RoutedEventArgs e)
        {
            GeneralTreeView.Tag = e.OriginalSource;
        }

        /// <summary>
        /// Walks up the visual tree from current, checking current itself first, and returns the
        /// first element of type T, or null once the root is passed without a match.
        /// </summary>
        private static T FindAnchestor<T>(DependencyObject current)
            where T : DependencyObject
        {
            do
            {
                if (current is T)
                {
                    return (T)current;
                }

                current = VisualTreeHelper.GetParent(current);
            } while (current != null);

            return null;
        }



        #region MouseEvents

        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(GeneralTreeView);
            // A drag needs the left button held and the pointer's X, relative to GeneralTreeView,
            // strictly between 0 and the primary screen width minus 1; on a 1920-pixel-wide screen
            // X must be above 0 and below 1919.
            if (e.LeftButton == MouseButtonState.Pressed && position.X > 0 && (position.X < (SystemParameters.PrimaryScreenWidth - 1)))
            {

                MyTreeViewLast stack = sender as MyTreeViewLast;
                if (stack != null)
                {
                    // The drag source is the TreeViewItem around the element under the pointer;
                    // moving over empty tree space finds none and starts no drag.
                    var treeViewItem = FindAnchestor<TreeViewItem>((DependencyObject)e.OriginalSource);

                    if (stack == null || treeViewItem == null)
                        return;

                    // The type check is exact, so GetType() == typeof(DataCity) rejects
                    // subclasses, and Mode must match the type, so a node of the other kind is
                    // never dragged.
                    if (GeneralTreeView.SelectedItem != null && GeneralTreeView.Mode && GeneralTreeView.SelectedItem.GetType() == typeof(DataCity))
                    {
                        DataCity node = GeneralTreeView.SelectedItem as DataCity;

                        if (node != null)
                        {
                            // DoDragDrop blocks until the drop completes or is cancelled; the node
                            // object itself is the payload, stored by DataObject under its type's
                            // full name.
                            DragDrop.DoDragDrop(treeViewItem, node, DragDropEffects.Move);
                        }
                    }
                    else
                        if (GeneralTreeView.SelectedItem != null && !GeneralTreeView.Mode && GeneralTreeView.SelectedItem.GetType() == typeof(CanLogModel))
                    {
                        CanLogModel node = GeneralTreeView.SelectedItem as CanLogModel;

                        if (node != null)
                        {
                            DragDrop.DoDragDrop(treeViewItem, node, DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Drop


        /// <summary>
        /// Accepts a node dropped from the tree. The format strings are the full type names the
        /// dragged object was stored under, so only DataCity and CanLogModel payloads are handled
        /// and any other data is ignored.
        /// </summary>
        private void SourceDrop(object sender, DragEventArgs e)
        {
            var data = e.Data;

            CanLogViewModel model = DataContext as CanLogViewModel;

            if (e.Data.GetDataPresent("GALVETIX.Swift.CPS.Models.DataCity"))
            {
                DataCity city = e.Data.GetData("GALVETIX.Swift.CPS.Models.DataCity") as DataCity;
                if (city != null && model != null)
                {
                    model.AddItem(city);
                    // Setting ItemsSource here makes lstCars show the view model's collection even
                    // for the first entry; from then on OnCheckItems no longer loads assigned
                    // collections.
                    lstCars.ItemsSource = model.ListBoxCollection;
                }
            }
            else
                if (e.Data.GetDataPresent("GALVETIX.Swift.CPS.Models.CanLogModel"))
            {
                CanLogModel canLogModel = e.Data.GetData("GALVETIX.Swift.CPS.Models.CanLogModel") as CanLogModel;
                if (canLogModel != null && model != null)
                {
                    model.AddItem(canLogModel);
                    lstCars.ItemsSource = model.ListBoxCollection;
                }
            }
        }

        #endregion

        #region Buttons


        private void DeleteAll_Click(object sender, RoutedEventArgs e)
        {
            // Clears only when lstCars has a source and more than one item; with exactly one item
            // the button does nothing.
            if (lstCars.ItemsSource != null && lstCars.Items.Count >
                                           1)
            {
                CanLogViewModel model = DataContext as CanLogViewModel;
                model?.Clear();
            }
        }

        /// <summary>
        /// Adds the selected tree node to chosenItems and tells the view model which node moved.
        /// </summary>
        private void InRight_OnClick(object sender, RoutedEventArgs e)
        {
            CanLogViewModel model = DataContext as CanLogViewModel;
            if (GeneralTreeView.SelectedItem != null && model != null)
            {
                // In Mode true only DataCity nodes are handled, and in Mode false only CanLogModel
                // nodes; a selected node of the other type changes nothing.
                if (GeneralTreeView.Mode && GeneralTreeView.SelectedItem is DataCity city)
                {
                    // The node name must match a class in the CanLogValues namespace of the CanLog
                    // assembly; a node named X maps to
                    // GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues.X.
                    string typeName = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues." + city.Name;
                    // The type is looked up in the assembly that defines CanLog; GetType returns
                    // null when no such class exists there, which sends the node to the flag
                    // branch below.
                    Type classType = typeof(CanLog).Assembly.GetType(typeName);
                    // The count taken here lets the end of this block tell whether either branch
                    // actually added an entry.
                    int countBefore = chosenItems.Count;

                    // Names must be unique in the list: a node whose name equals an existing
                    // entry's GetName() adds nothing and skips DeleteItem.
                    if (
                        !model.ListBoxCollection.Any(
                            x => x.TypeModel.GetName() == city.Name))
                    {
                        if (classType != null)
                        {
                            // Activator needs a public parameterless constructor; a class that is
                            // found but is not a CanLogValue yields null here, and nothing is
                            // added.
                            var canLogValue = Activator.CreateInstance(classType) as CanLogValue;
                            if (canLogValue != null)
                            {
                                chosenItems.Add(new CanLogModelResult
                                {
                                    Model = canLogValue,
                                    Name = city.Name,
                                    Country = city.Country
                                });
                                // The new result is wrapped in a ListMatchBorder that carries the
                                // view model; this same object is what lstCars shows and
                                // CreateCanLog_OnClick later reads.
                                model.ListBoxCollection.Add(new ListMatchBorder { DataContextForDeleteItem = model, TypeModel = chosenItems.Last() });
                                lstCars.ItemsSource = model.ListBoxCollection;
                            }
                        }
                        else
                        {
                            // Without a matching class the node is treated as a flag: ErrorText
                            // becomes the flag name, and both a non-empty ErrorText and a TypeMain
                            // are required, otherwise nothing is added.
                            typeName = city.ErrorText;
                            if (!string.IsNullOrEmpty(typeName) && city.TypeMain != null)
                            {
                                chosenItems.Add(new CanLogFlagsResult
                                {
                                    Flag = typeName,
                                    FlagValue = city.Country,
                                    Name = city.Name,
                                    ClassContainedFlag = city.TypeMain.ToString()
                                });
                                model.ListBoxCollection.Add(new ListMatchBorder { DataContextForDeleteItem = model, TypeModel = chosenItems.Last() });
                                lstCars.ItemsSource = model.ListBoxCollection;
                            }
                        }
                        // When an entry was added, the view model receives the node name paired
                        // with it, the newest entry in chosenItems.
                        if (chosenItems.Count > countBefore)
                            model?.DeleteItem(city.Name, chosenItems.Last());
                    }
                }
                else
                    if (!GeneralTreeView.Mode && GeneralTreeView.SelectedItem is CanLogModel canLogModel)
                {
                    // Same lookup as the DataCity branch, resolved from the CanLogModel's name.
                    string typeName = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues." + canLogModel.Name;
                    Type classType = typeof(CanLog).Assembly.GetType(typeName);
                    int countBefore = chosenItems.Count;

                    if (
                        !model.ListBoxCollection.Any(
                            x => x.TypeModel.GetName() == canLogModel.Name))
                    {
                        if (classType != null)
                        {
                            var canLogValue = Activator.CreateInstance(classType) as CanLogValue;
                            if (canLogValue != null)
                            {
                                // Unlike the DataCity branch, the result carries no Country.
                                chosenItems.Add(new CanLogModelResult
                                {
                                    Model = canLogValue,
                                    Name = canLogModel.Name
                                });
                                model.ListBoxCollection.Add(new ListMatchBorder { DataContextForDeleteItem = model, TypeModel = chosenItems.Last() });
                                lstCars.ItemsSource = model.ListBoxCollection;
                            }
                        }
                        else
                        {
                            // For CanLogModel nodes only a non-empty ErrorText is required, and
                            // unlike the DataCity branch no ClassContainedFlag is set.
                            typeName = canLogModel.ErrorText;
                            if (!string.IsNullOrEmpty(typeName))
                            {
                                classType = typeof(CanLog).Assembly.GetType(typeName);
                                chosenItems.Add(new CanLogFlagsResult
                                {
                                    Flag = typeName,
                                    FlagValue = canLogModel.Country,
                                    Name = canLogModel.Name,
                                });
                                model.ListBoxCollection.Add(new ListMatchBorder { DataContextForDeleteItem = model, TypeModel = chosenItems.Last() });
                                lstCars.ItemsSource = model.ListBoxCollection;
                            }
                        }
                        // Reached only when this click added an entry, so DeleteItem never
                        // receives the result of an earlier click.
                        if (chosenItems.Count > countBefore)
                            model.DeleteItem(canLogModel.Name, chosenItems.Last());
                    }
                }

            }
        }

        /// <summary>
        /// Removes the selected list entry through DeleteRightItem. Entries whose TypeModel is a
        /// CanLogGeneralModel stay in the list, and chosenItems keeps its copy of any removed
        /// entry.
        /// </summary>
        private void InLeft_OnClick(object sender, RoutedEventArgs e)
        {
            if (lstCars.SelectedItem != null)
            {
                ListMatchBorder item = lstCars.SelectedItem as ListMatchBorder;
                CanLogViewModel model = DataContext as CanLogViewModel;
                if (model != null && item != null && !(item.TypeModel is CanLogGeneralModel))
                {
                    model.DeleteRightItem(item.TypeModel);
                }
            }
        }
        /// <summary>
        /// Copies each entry's TypeModel, in list order, into a new collection and assigns it to
        /// ItemsCanLog before closing, so the property holds the result once the window is closed.
        /// When lstCars has no such source, ItemsCanLog keeps its earlier value, and because the
        /// list already has a source, this assignment never reaches CreateLoadedItems.
        /// </summary>
        private void CreateCanLog_OnClick(object sender,
            RoutedEventArgs e)
        {
            if (lstCars.ItemsSource is ObservableCollection<ListMatchBorder> collection)
            {
                ItemsCanLog = new ObservableCollection<ICanLogResult>(collection.Select(x =>
                        x.TypeModel)
                    .AsEnumerable());

            }

            Close();
        }

        #endregion

        #region EventsKey

        /// <summary>
        /// Selects every entry whose GenHiddenName is non-empty and contains the typed text,
        /// matched case-sensitively, and deselects all others. An empty search text is contained in
        /// every string, so each entry with a non-empty hidden name becomes selected.
        /// </summary>
        private void RightTextFind_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            CanLogViewModel model = DataContext as CanLogViewModel;
            if (model != null && model.ListBoxCollection != null && tb != null)
            {
                for (int i = 0; i < model.ListBoxCollection.Count; i++)
                {
                    if (!string.IsNullOrEmpty(
                            model.ListBoxCollection[i].TypeModel.GenHiddenName()) &&
                        model.ListBoxCollection[i].TypeModel.GenHiddenName().Contains(tb.Text))
                    {
                        // Reads ItemsControl's non-public _itemsHost field by reflection to reach
                        // the panel and its ScrollOwner; the cast requires that panel to be a
                        // VirtualizingStackPanel.
                        VirtualizingStackPanel _itemsHolder = (VirtualizingStackPanel)typeof(ItemsControl).InvokeMember("_itemsHost", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField, null, lstCars, null);
                        model.ListBoxCollection[i].TypeModel.SetSelect(true);
                        // The offset is proportional to the match's position: with
                        // ScrollableHeight 300 and 10 items, a match at index 4 gives 300 * 5 / 10
                        // = 150. Each match moves the offset again, so the last match decides
                        // where the list ends up.
                        var res = ((_itemsHolder.ScrollOwner.ScrollableHeight *
                                    (i + 1)) /
                                   lstCars.Items.Count);
                        _itemsHolder.SetVerticalOffset(res);
                    }
                    else
                    {
                        model.ListBoxCollection[i].TypeModel.SetSelect(false);
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls to the newest item after each addition, but only while the list holds more than
        /// one item.
        /// </summary>
        private void Col_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (lstCars.Items.Count > 1)
                    lstCars.ScrollIntoView(lstCars.Items[lstCars.Items.Count - 1]);
            }
        }

        private void lstCars_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Point position = e.GetPosition((UIElement)sender);
        }

        #endregion
    }
}
