/*
 * Decides whether a popup attached to a numeric control should be open, and finds the Grid row and
 * column that hold an element. Convert requires the booleans at indices 0, 1 and 7 to be true and
 * the UserControl at index 8 to be visible, non-empty and keyboard-focused. Its Grid cell must
 * also have a non-zero size.
 */
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
    class NecessityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Any failed cast or missing value lands in the empty catch, and the popup stays
                // closed.
                Popup pp = (Popup)values[2];
                double d = pp.HorizontalOffset;
                // The offset is moved by one and then restored, so the popup sees two changes
                // while keeping its original position value.
                pp.HorizontalOffset = d + 1; pp.HorizontalOffset = d;
                bool show = true;
                UserControl u = (UserControl)values[8];
                // The 0.1 thresholds treat near-zero sizes, such as a collapsed row or column, as
                // hidden.
                show = u.Visibility == Visibility.Visible && u.ActualWidth > 0.1 && u.ActualHeight > 0.1 && GetShouldShowParent(u) && u.IsKeyboardFocusWithin;
                return ((bool)values[0] && (bool)values[1] && (bool)values[7]) && show;
            }
            catch { }
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }


        /// <summary>
        /// Gets row definition for sender 
        /// </summary> 
        public static RowDefinition GetRowDefinition(UIElement uiElement)
        {
            // The nearest Grid ancestor is found through WpfHelper.FindObjectUp, and the element's
            // attached Grid.Row selects the definition by its index.
            Grid parent = WpfHelper.FindObjectUp(uiElement, typeof(Grid)) as Grid;
            if (parent == null) { return null; }
            int rowNumber = Grid.GetRow(uiElement);
            var folders = parent.RowDefinitions.ToList();
            // If the row index has no matching definition, for example in a grid with no
            // RowDefinitions, Find returns null.
            return folders.Find(i => parent.RowDefinitions.IndexOf(i) == rowNumber);
        }

        /// <summary>
        /// Gets column definition for sender 
        /// </summary> 
        public static ColumnDefinition GetColumnDefinition(UIElement uiElement)
        {
            Grid parent = WpfHelper.FindObjectUp(uiElement, typeof(Grid)) as Grid;
            if (parent == null) { return null; }
            int columnNumber = Grid.GetColumn(uiElement);
            var folders = parent.ColumnDefinitions.ToList();
            return folders.Find(i => parent.ColumnDefinitions.IndexOf(i) == columnNumber);
        }

        /// <summary>
        /// Returns true when no Grid or no matching definition exists. Otherwise the element's row
        /// and column must both have a non-zero size.
        /// </summary>
        public static bool GetShouldShowParent(UIElement uiElement)
        {
            var rd = GetRowDefinition(uiElement);
            if (rd == null) { return true; }
            var cd = GetColumnDefinition(uiElement);
            if (cd == null) { return true; }
            return rd.ActualHeight > 0.1 && cd.ActualWidth > 0.1;
        }
    }
}
