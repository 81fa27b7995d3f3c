using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Controls
{
    /// <summary>
    /// Custom tree view with redefined click functionality
    /// </summary>
    public class MyTreeViewLast : TreeView
    {
        #region Constructors

        /// <summary>
        /// Create treeView query
        /// </summary>
        public MyTreeViewLast()
        {
            // can use the (implicit) Style for TreeView in Generic.xaml
            DefaultStyleKey = typeof(TreeView);
        }

        #endregion

        /// <summary>
        /// Which kind of node the tree lists: true for the cities (DataCity), false for the CAN
        /// log models (CanLogModel); the CAN log view binds it to its view model's Mode.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
            "Mode", typeof(bool), typeof(MyTreeViewLast), new PropertyMetadata(false));

        public bool Mode
        {
            get { return (bool)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        #region Override methods

        /// <summary>
        /// Create or identify the element that is used to display the given item.
        /// </summary>
        /// <returns></returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // if the style was specified, then set it here
            MyTreeViewItem item = new MyTreeViewItem();

            Binding bindingingIsExpanded = new Binding("IsExpanded");
            bindingingIsExpanded.Mode = BindingMode.TwoWay;
            item.SetBinding(TreeViewItem.IsExpandedProperty, bindingingIsExpanded);

            var b2 = new Binding("IsSelected");
            b2.Mode = BindingMode.TwoWay;
            item.SetBinding(TreeViewItem.IsSelectedProperty, b2);

            // Containers made here bypass the usual style application, so the container style is
            // copied on by hand.
            if (ItemContainerStyle != null)
                item.Style = ItemContainerStyle;
            return item;
        }

        /// <summary>
        /// Searches for TreeViewItem above the given source (item from event routing)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private TreeViewItem VisualUpwardSearch(DependencyObject source)
        {
            // Walks the visual parents from the clicked element to the nearest tree item, or null
            // past the root.
            while ((source != null) && !(source is TreeViewItem))
                source = VisualTreeHelper.GetParent(source);

            return source as TreeViewItem;
        }

        /// <summary>
        /// On left mouse button clickl
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Marking handled when focus succeeds stops the base class from changing selection
            // again.
            if (Focus())
            {
                e.Handled = true;
            }
            // One click toggles: an expanded item collapses, a collapsed one is selected and
            // expanded.
            TreeViewItem item = VisualUpwardSearch(e.OriginalSource as DependencyObject);

            if (item != null)
            {
                if (item.IsExpanded)
                {
                    item.IsExpanded = false;
                    // Marking handled here keeps the collapse from also moving the selection.
                    e.Handled = true;
                }
                else
                {
                    item.Focus();
                    item.IsSelected = true;
                    item.IsExpanded = true;
                }
            }
            // The base handler still runs even when the event is marked handled.
            base.OnMouseLeftButtonDown(e);
        }

        #endregion
    }

    /// <summary>
    /// Item container that two-way binds expansion and selection to each data item's IsExpanded and
    /// IsSelected.
    /// </summary>
    public class MyTreeViewItem : TreeViewItem
    {
        #region Overrides of DependencyObject

        /// <summary>
        /// Child items are made of this type too, so the bindings reach every level; data items
        /// without those properties leave the bindings unresolved.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            MyTreeViewItem item = new MyTreeViewItem();

            Binding bindingingIsExpanded = new Binding("IsExpanded");
            bindingingIsExpanded.Mode = BindingMode.TwoWay;
            item.SetBinding(IsExpandedProperty, bindingingIsExpanded);

            var b2 = new Binding("IsSelected");
            b2.Mode = BindingMode.TwoWay;
            item.SetBinding(IsSelectedProperty, b2);
            return item;
        }

        #endregion
    }
}
