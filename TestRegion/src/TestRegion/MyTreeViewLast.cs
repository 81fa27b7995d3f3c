/*
 * A TreeView that keeps the standard TreeView style and generates MyTreeViewItem containers whose
 * IsExpanded is bound two-way to an IsExpanded property on the item they show. Each MyTreeViewItem
 * generates its children the same way, so the binding reaches every level. The ScrollViewer lookup
 * works as in MyListBox, as a lazy, cached depth-first search of the visual tree.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace TestRegion
{
    public class MyTreeViewLast : TreeView
    {
        ScrollViewer _scrollHost;

        public MyTreeViewLast()
        {
            DefaultStyleKey = typeof(TreeView);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        public ScrollViewer ScrollViewer
        {
            get
            {
                // Cached only after a ScrollViewer is found; a null result is retried on the next
                // read.
                if (_scrollHost == null)
                    _scrollHost = FindVisualChildOfType<ScrollViewer>(this);
                return _scrollHost;
            }
        }

        public static childItemType FindVisualChildOfType<childItemType>(DependencyObject obj)
    where childItemType : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject childItem = VisualTreeHelper.GetChild(obj, i);
                if (childItem != null && childItem is childItemType)
                    return (childItemType)childItem;
                childItemType childOfChild = FindVisualChildOfType<childItemType>(childItem);
                if (childOfChild != null)
                    return childOfChild;
            }
            return null;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            var itm = new MyTreeViewItem();
            // A binding with no source resolves against the container's DataContext, which is the
            // data item. Expanding a node in the UI writes back to the item, and setting the value
            // on the item expands the node.
            System.Windows.Data.Binding b = new System.Windows.Data.Binding("IsExpanded");
            b.Mode = System.Windows.Data.BindingMode.TwoWay;
            itm.SetBinding(TreeViewItem.IsExpandedProperty, b);

            // Only the top level copies ItemContainerStyle. Nested containers made by
            // MyTreeViewItem do not set Style here.
            if (this.ItemContainerStyle != null)
            {
                itm.Style = this.ItemContainerStyle;
            }

            return itm;
        }

        internal void MyOnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
        }
    }



    //TreeViewItem 커스텀모듈
    #region "TreeViewItem 커스텀모듈"
    public class MyTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// Runs for each nested level, giving child containers the same two-way IsExpanded binding.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            MyTreeViewItem itm = new MyTreeViewItem();
            System.Windows.Data.Binding b = new System.Windows.Data.Binding("IsExpanded");
            b.Mode = System.Windows.Data.BindingMode.TwoWay;

            itm.SetBinding(IsExpandedProperty, b);

            return itm;
        }
    }
    #endregion
}
