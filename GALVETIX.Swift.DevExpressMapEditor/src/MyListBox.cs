/*
 * ListBox that generates MyListBoxItem containers holding a back reference to the list, so item
 * mouse-downs reach MyOnMouseLeftButtonDown. It also locates its internal ScrollViewer on demand
 * by searching the visual tree.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media;

namespace GALVETIX.Swift.DevExpressMapEditor
{
    /// <summary>
    /// Кастомизированный ListBox
    /// </summary>
    public class MyListBox : ListBox
    {
        private ScrollViewer _scrollHost;

        public MyListBox()
        {
            // Reuses ListBox's theme style, so the control looks like a plain ListBox without its
            // own default style.
            DefaultStyleKey = typeof(ListBox);
        }

        /// <summary>
        /// Override method
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        public ScrollViewer ScrollViewer
        {
            get
            {
                // A null result, for example before the template is applied, is not cached, so the
                // search is retried on the next access.
                if (_scrollHost == null)
                {
                    _scrollHost = FindVisualChildOfType<ScrollViewer>(this);
                }
                return _scrollHost;
            }
        }

        /// <summary>
        /// Find chield in container
        /// </summary>
        /// <param name="obj">Our container</param>
        public static childItemType FindVisualChildOfType<childItemType>(DependencyObject obj) where childItemType : DependencyObject
        {
            // Depth-first search: each child is tested before its descendants, and the first match
            // wins. Returns null when nothing matches.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItemType)
                {
                    return (childItemType)child;
                }
                else
                {
                    childItemType childOfChild = FindVisualChildOfType<childItemType>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// The owner reference lets each item forward mouse-downs back to this list.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            MyListBoxItem item = new MyListBoxItem(this);
            if (ItemContainerStyle != null)
            {
                item.Style = ItemContainerStyle;
            }
            return item;
        }

        internal void MyOnMouseLeftButtonDown(MouseButtonEventArgs e)
        {

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);   
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
        }

    }
}
