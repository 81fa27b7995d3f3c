/*
 * A ListBoxItem that gives itself a centred unit ScaleTransform once loaded. When created by
 * MyListBox, it also forwards left-button presses to that list.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace TestRegion
{
    public class MyListBoxItem : ListBoxItem
    {
        private MyListBox _customListBoxContainer;

        /// <summary>
        /// Leaves the owner null, so mouse presses are not forwarded.
        /// </summary>
        public MyListBoxItem()
        {

        }

        public MyListBoxItem(MyListBox customListBox)
        {
            this._customListBoxContainer = customListBox;
            this.Loaded += new RoutedEventHandler(MyListBoxItem_Loaded);
        }




        public void MyListBoxItem_Loaded(object s, EventArgs e)
        {
            ScaleTransform scale = new ScaleTransform(1, 1);
            this.RenderTransform = scale;
            this.RenderTransformOrigin = new Point(0.5, 0.5);
            // A new delegate for the same method compares equal, so this unhooks the handler and
            // the setup runs only on the first Loaded.
            this.Loaded -= new RoutedEventHandler(MyListBoxItem_Loaded);
        }




        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (_customListBoxContainer != null) _customListBoxContainer.MyOnMouseLeftButtonDown(e);
        }
    }
}
