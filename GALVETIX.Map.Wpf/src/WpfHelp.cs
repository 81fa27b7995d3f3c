using GALVETIX.Common.Interfaces;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Collections.Generic;

namespace GALVETIX.Map.Wpf
{
    /// <summary>
    /// Helper methods for working with WPF
    /// </summary>
    public static class WpfHelp
    {
        /// <summary>
        /// Find the Window of the dependency object
        /// </summary>
        /// <param name="currentDepObject">Object dependency</param>
        /// <returns>WPF Window</returns>
        public static Window GetParentWindow(DependencyObject currentDepObject)
        {
            return getParentWindow(currentDepObject) as Window;
        }

        /// <summary>
        /// Find the parent window of this dependency object
        /// </summary>
        /// <param name="parent">Dependency object</param>
        /// <returns>WPF Window</returns>
        private static DependencyObject getParentWindow(DependencyObject parent)
        {
            if (parent == null)
                return null;

            var window = parent as Window;
            if (window != null)
                return window;

            // Only visual parents are followed; reaching the root without a Window yields null.
            return getParentWindow(VisualTreeHelper.GetParent(parent));
        }

        /// <summary>
        /// Show WPF window in the parent (Owner for dlg = parent of currentObject) 
        /// <para>
        /// Returns a Nullable Boolean value that indicates whether the activity was 
        /// carried out successfully (DialogResult of the form)
        /// </para>
        /// </summary>
        /// <param name="dlg">Window for open</param>
        /// <param name="currentObject">Control on which window open</param>
        /// <returns>Nullable Boolean (DialogResult of the form)</returns> 
        public static bool? ShowDialogCenterParent(Window dlg, DependencyObject currentObject)
        {
            var parrent = GetParentWindow(currentObject);
            // With no owning window, centring on the owner has nothing to refer to, so the screen
            // is used instead. Setting Owner keeps the dialog in front of that window.
            if (currentObject == null || parrent == null)
                dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            else
            {
                dlg.Owner = parrent;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Асинхронный показ формы
        /// </summary>
        /// <param name="dlg">Окно, диалоговая форма</param>
        /// <param name="currentObject">Контрол, на котором открывается диалоговая форма</param>
        public static void ShowCenterParent(Window dlg, DependencyObject currentObject)
        {
            // The window opens later on the application dispatcher at Normal priority, so this
            // returns at once and the owner is looked up only when the queued call runs.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                openWindowCenterParent(dlg, currentObject);
            }));
        }

        /// <summary>
        /// Открыть окно на контроле вручную
        /// </summary>
        /// <param name="dlg">Окно, диалоговая форма</param>
        /// <param name="currentObject">Контрол, на котором открывается диалоговая форма</param>
        private static void openWindowCenterParent(Window dlg, DependencyObject currentObject)
        {
            var parrent = GetParentWindow(currentObject);
            if (currentObject == null || parrent == null)
                dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            else
            {
                dlg.Owner = parrent;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            // Show returns immediately, unlike ShowDialog.
            dlg.Show();
        }

        /// <summary>
        /// Find in the tree an object with a specific type 
        /// </summary>
        /// <param name="currentObject">Current object</param>
        /// <param name="type">Type needed object</param>
        /// <returns>A specific type of the object if found</returns> 
        public static DependencyObject FindObjectDown(DependencyObject currentObject, Type type)
        {
            if (currentObject == null)
                return null;

            // The type must match exactly; instances of derived types are not returned.
            if (currentObject.GetType() == type)
                return currentObject;

            int count = VisualTreeHelper.GetChildrenCount(currentObject);

            if (count < 1)
                return null;

            // All direct children are checked before any subtree, so a matching child wins over a
            // deeper match inside an earlier sibling; below that the search is depth-first in
            // child order.
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(currentObject, i);
                if (child != null && child.GetType() == type)
                    return child;
            }
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(currentObject, i);
                if (child != null)
                {
                    DependencyObject subchild = FindObjectDown(child, type);
                    if (subchild != null)
                        return subchild;
                }
            }
            return null;
        }

        /// <summary>
        /// Find in the tree an object with name 
        /// </summary>
        /// <param name="currentObject">Current object</param>
        /// <param name="controlName">The string name needed object</param>
        /// <returns>A objecf by name object if found</returns> 
        public static DependencyObject FindObjectDown(DependencyObject currentObject, String controlName)
        {
            if (currentObject == null)
                return null;

            // Only FrameworkElement carries a Name; other objects are still searched through for
            // their children. The comparison is ordinal and case-sensitive.
            if (currentObject is FrameworkElement && (currentObject as FrameworkElement).Name == controlName)
                return currentObject;

            int count = VisualTreeHelper.GetChildrenCount(currentObject);

            if (count < 1)
                return null;

            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(currentObject, i);
                if (child != null && (child is FrameworkElement && (child as FrameworkElement).Name == controlName))
                    return child;
            }
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(currentObject, i);
                if (child != null)
                {
                    DependencyObject subchild = FindObjectDown(child, controlName);
                    if (subchild != null)
                        return subchild;
                }
            }
            return null;
        }

        /// <summary>
        /// Установить значение для ComboBox
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="enumValue">Значение для установки в ComboBox</param>
        public static void SetComboBoxValue(ComboBox comboBox, Enum enumValue)
        {
            if (comboBox.Items.Count < 0)
                return;
            // A single item is selected whatever the value, even if it would not match.
            if (comboBox.Items.Count == 1)
            {
                comboBox.SelectedIndex = 0;
                return;
            }
            foreach (var item in comboBox.Items)
            {
                var locItem = item as IEnumLocalized;
                // Both sides are compared as int; items that are not IEnumLocalized are skipped,
                // and with no match the selection stays as it was. Convert.ToInt32 throws
                // OverflowException for an enum value outside the int range.
                if (locItem != null && locItem.ToInt() == Convert.ToInt32(enumValue))
                {
                    comboBox.SelectedValue = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Установить значение для ComboBox
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="value">Значение для установки в ComboBox</param>
        public static void SetComboBoxValue(ComboBox comboBox, string value)
        {
            // A null value leaves the selection unchanged, even when there is only one item.
            if (comboBox.Items.Count < 0 || value == null)
                return;
            if (comboBox.Items.Count == 1)
            {
                comboBox.SelectedIndex = 0;
                return;
            }
            // An exact, case-sensitive comparison runs over all items first, and only then a
            // case-insensitive one, so an item equal in case is preferred to one that differs only
            // in case.
            bool find = false;
            foreach (var item in comboBox.Items)
            {
                if (item != null && string.Compare(item.ToString(), value) == 0)
                {
                    find = true;
                    comboBox.SelectedValue = item;
                    break;
                }
            }
            if (!find)
            {
                foreach (var item in comboBox.Items)
                {
                    if (item != null && string.Compare(item.ToString(), value, true) == 0)
                    {
                        comboBox.SelectedValue = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Find in the list element with a specific value 
        /// </summary>
        /// <param name="list">List of elements</param>
        /// <param name="elementValue">The value of the required element</param>
        /// <returns>The element with the required value if it exists, otherwise the last element; null for an empty list</returns>
        public static object FindElement(IEnumerable<IEnumLocalized> list, int elementValue)
        {
            if (list == null)
                return null;

            object result = null;
            foreach (var item in list)
            {
                result = item;
                // A null element in the list would throw here.
                if (item.ToInt() == elementValue)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Вернуть ресурс WPF на основе GDI+
        /// </summary>
        /// <param name="bitmap">Картнка на основе GDI+</param>
        /// <returns>BitmapSource на основе bitmap</returns>
        public static BitmapSource GetBitmapSourceFromGdiImage(Bitmap bitmap)
        {
            if (bitmap == null)
                return null;

            BitmapSource bs = null;
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // LockBits with Format32bppArgb hands out the pixels in that format, converting if the
            // bitmap is stored otherwise; GDI+ keeps such pixels in memory as B, G, R, A, which is
            // why they are read as Bgra32 below.
            System.Drawing.Imaging.BitmapData bmpData = bitmap.LockBits(r, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            try
            {
                // Four bytes per pixel, e.g. 100 x 50 pixels gives 20,000 bytes.
                int bufferSize = r.Width * r.Height * 4;
                // The GDI+ resolution is passed through, so the displayed size follows it: a
                // 200-pixel-wide bitmap at 192 dpi is shown 100 device-independent units wide, and
                // at 96 dpi 200 wide.
                bs = BitmapSource.Create(bitmap.Width, bitmap.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution, PixelFormats.Bgra32, null, bmpData.Scan0, bufferSize, bmpData.Stride);
            }
            finally
            {
                // Unlocking in finally keeps the bitmap usable even if BitmapSource.Create throws.
                bitmap.UnlockBits(bmpData);
            }
            return bs;
        }

        /// <summary>
        /// Вернуть ресурс WPF на основе GDI+
        /// </summary>
        /// <param name="icon">Картнка на основе GDI+</param>
        /// <returns>BitmapSource на основе bitmap</returns>
        public static BitmapSource GetBitmapSourceFromGdiImage(Icon icon)
        {
            if (icon == null)
                return null;

            BitmapSource bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                                                     Int32Rect.Empty,
                                                     BitmapSizeOptions.FromEmptyOptions());
            return bs;
        }

        /// <summary>
        /// Return ControlTemplate from Resources
        /// </summary>
        /// <param name="key">control resource key</param>
        /// <returns>ControlTemplate or null</returns>
        public static ControlTemplate GetControlTemplateFromRD(string key)
        {
            // Only the dictionaries merged directly into the application resources are searched,
            // not keys held in Application.Current.Resources itself. Without a running Application
            // the result is null.
            if (string.IsNullOrEmpty(key) || Application.Current == null || Application.Current.Resources == null || Application.Current.Resources.MergedDictionaries == null)
                return null;
            foreach (var dic in Application.Current.Resources.MergedDictionaries)
            {
                foreach (var resKeyEnumrator in dic.Keys)
                {
                    // Keys are compared by their ToString text. All merged dictionaries get the
                    // exact pass before any gets the case-insensitive pass, and a matching key
                    // whose value is not a ControlTemplate is skipped.
                    if (string.Compare(resKeyEnumrator.ToString(), key) == 0)
                    {
                        ControlTemplate result = dic[resKeyEnumrator] as ControlTemplate;
                        if (result != null)
                            return result;
                    }
                }
            }
            foreach (var dic in Application.Current.Resources.MergedDictionaries)
            {
                foreach (var resKeyEnumrator in dic.Keys)
                {
                    if (string.Compare(resKeyEnumrator.ToString(), key, true) == 0)
                    {
                        ControlTemplate result = dic[resKeyEnumrator] as ControlTemplate;
                        if (result != null)
                            return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Return the GridLength from custom object
        /// </summary>
        /// <param name="gridLength">object value</param>
        /// <returns>GridLength</returns>
        public static GridLength GridLengthParse(object gridLength)
        {
            // Null, blank text and "auto" in any case all give Auto.
            if (gridLength == null)
                return GridLength.Auto;

            if (gridLength is GridLength)
                return (GridLength)gridLength;

            var str = gridLength.ToString().Trim();
            if (string.IsNullOrWhiteSpace(str))
                return GridLength.Auto;

            if (string.Compare(str, "auto", true) == 0)
                return GridLength.Auto;

            // Any text containing a star becomes star sizing: for "2*" the part before the star is
            // converted, giving a weight of 2.
            if (str.Contains("*"))
                return new GridLength(GALVETIX.Common.Helpers.ConvertHelper.ConvertToDouble(GALVETIX.Common.Helpers.StringHelper.Split(str, "*")[0], 1), GridUnitType.Star);

            // The original object, not the trimmed text, is converted; e.g. "150" gives 150
            // pixels.
            return new GridLength(GALVETIX.Common.Helpers.ConvertHelper.ConvertToDouble(gridLength, 1), GridUnitType.Pixel);
        }
    }
}
