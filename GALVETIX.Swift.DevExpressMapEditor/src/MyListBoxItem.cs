/*
 * ListBoxItem that, when created with its owning MyListBox, forwards left-button-down to the owner
 * and, on first load, gets an identity ScaleTransform centered on the item.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace GALVETIX.Swift.DevExpressMapEditor
{
    public class MyListBoxItem : ListBoxItem
    {
        private MyListBox _customListBoxContainer;

        /// <summary>
        /// Without an owner, no Loaded handler is attached and nothing is forwarded.
        /// </summary>
        public MyListBoxItem() { }

        public MyListBoxItem(MyListBox customListBox)
        {
            _customListBoxContainer = customListBox;
            this.Loaded += new RoutedEventHandler(MyListBoxItem_Loaded);
        }
        public void MyListBoxItem_Loaded(object s, EventArgs e)
        {
            ScaleTransform scale = new ScaleTransform(1, 1);
            this.RenderTransform = scale;
            this.RenderTransformOrigin = new Point(.5, .5);
            // Unsubscribing keeps the transform setup to the first load only. This works because
            // delegate equality compares target and method.
            this.Loaded -= new RoutedEventHandler(MyListBoxItem_Loaded);
        }
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Base handling runs first, then the owner is notified.
            if (_customListBoxContainer != null)
            {
                _customListBoxContainer.MyOnMouseLeftButtonDown(e);
            }
        }
    }
}
