/*
 * A ListBox that keeps the standard ListBox look and generates MyListBoxItem containers holding a
 * reference back to it. It also finds its inner ScrollViewer on demand. Items call
 * MyOnMouseLeftButtonDown after their own mouse handling, and the other mouse overrides only defer
 * to ListBox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace TestRegion
{
    public class MyListBox : ListBox
    {
        ScrollViewer _scrollHost;

        public MyListBox()
        {
            // Uses the built-in ListBox style instead of looking for one keyed to this type.
            DefaultStyleKey = typeof(ListBox);
        }




        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

        }




        //데이터 추가 관련

        #region "데이터 추가 관련"
        public ScrollViewer ScrollViewer
        {
            get
            {
                // Cached only once found. Before the template is applied the search returns null,
                // and it is retried on the next read.
                if (_scrollHost == null)
                    _scrollHost = FindVisualChildOfType<ScrollViewer>(this);
                return _scrollHost;
            }
        }

        /// <summary>
        /// Depth-first pre-order search: each child is tested before its own subtree, so the first
        /// match in that order wins. Returns null when there is no match.
        /// </summary>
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
        #endregion












        //커스텀아이템(LISTBOXITEM)생성관련

        #region "커스텀아이템(LISTBOXITEM)생성관련"
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Passing this lets each item forward its left-button presses to
            // MyOnMouseLeftButtonDown.
            MyListBoxItem itm = new MyListBoxItem(this);

            if (this.ItemContainerStyle != null)
            {
                itm.Style = this.ItemContainerStyle;
            }

            return itm;
        }




        /// <summary>
        /// Empty hook, reached from MyListBoxItem after the item's base handling.
        /// </summary>
        internal void MyOnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
        }
        #endregion




    }
}
