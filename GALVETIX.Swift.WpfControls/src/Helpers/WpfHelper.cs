/*
 * Static helpers for WPF screens. They find the Window that holds an element and open dialogs and
 * windows centred on it. They bring forward the most recently started modal window. They search
 * the visual tree by exact runtime type or by element Name, upward, downward or both. They select
 * combo box items by enum value or text, and convert GDI bitmaps and icons to BitmapSource. They
 * also find ControlTemplates in merged resource dictionaries, show borderless windows at an offset
 * from a control, keep a wait cursor for a time, and strip disallowed characters from a TextBox.
 * The only shared state is the flag that stops ActivateLastModalWindow from running inside itself.
 * The tree searches use VisualTreeHelper, swallow its exceptions and treat them as "not found".
 */
namespace GALVETIX.Swift.WpfControls.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;
    using Common;
    using Common.Helpers;
    using Common.Interfaces;
    using Controls;
    using EL.Enums;
    using ExtensionMethods;
    using Images;

    /// <summary>
    /// Хелпер для работы с WPF
    /// </summary>
    public static class WpfHelper
    {
        /// <summary>
        /// Флаг при активации модального окна
        /// </summary>
        private static bool m_isActivatedInProcess;

        /// <summary>
        /// Метод вернет parent окно для текущего элемента
        /// </summary>
        /// <param name="currentDepObject">Текущий элемент</param>
        /// <returns>Родительское Window окно</returns>
        public static Window GetParentWindow(DependencyObject currentDepObject)
        {
            // The recursive helper only ever yields a Window or null, so this cast just narrows
            // the type; null means no Window was found on the way up.
            var result = getParentWindow(currentDepObject);

            return result as Window;
        }

        /// <summary>
        /// Получить родительское окно
        /// </summary>
        /// <param name="parent">Ребенок</param>
        /// <returns>Родительское окно</returns>
        private static DependencyObject getParentWindow(DependencyObject parent)
        {
            // Any exception while climbing the tree ends the search with null rather than reaching
            // the caller.
            try
            {
                if (parent == null)
                {
                    return null;
                }

                // The start object is tested before its parents, so passing a Window returns that
                // same Window.
                var retVal = parent as Window;
                if (retVal != null)
                {
                    return retVal;
                }

                // Only Visual and Visual3D objects are passed to VisualTreeHelper.GetParent; any
                // other DependencyObject ends the climb with null. A root that is not a Window
                // gets a null parent, which the null check above then turns into a null result.
                if (parent is Visual || parent is System.Windows.Media.Media3D.Visual3D)
                {
                    return getParentWindow(VisualTreeHelper.GetParent(parent));
                }

                return null;
            }
            catch
            {
                return null;
            }
        }
        #region Диалоги

        /// <summary>Отобразить диалоговое окно</summary>
        /// <param name="dlg">Родитель</param>
        /// <param name="currentObject">Текущий объект на котором находится фокус</param>
        /// <returns>Результат работы диалогового окна</returns>
        public static bool? ShowDialogCenterParent(Window dlg, DependencyObject currentObject)
        {
            // When the element has no Window ancestor, the application's main window stands in as
            // the owner candidate.
            var parentwin = GetParentWindow(currentObject);

            if (parentwin == null)
            {
                parentwin = Common.Base.MainApplicationWindow as Window;
            }

            // A null currentObject always centres on screen, even if the main-window fallback
            // found a window. The fallback therefore only matters for an element that is not
            // inside any Window.
            if (currentObject == null || parentwin == null)
            {
                dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            else
            {
                // Owner is assigned before ShowDialog so that CenterOwner has a window to centre
                // on and the dialog stays above that owner.
                dlg.Owner = parentwin;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            // Blocks until the dialog closes and returns its DialogResult.
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Отобразить диалоговое окно в том же окне что и текущий
        /// </summary>
        /// <param name="dlg">Окно</param>
        /// <param name="currentObject">The current object.</param>
        public static void ShowCenterParent(Window dlg, DependencyObject currentObject)
        {

            // The open is queued on the application dispatcher at Normal priority, so this method
            // returns at once and the window appears later. Application.Current must be non-null
            // when this runs.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => openWindowCenterParent(dlg, currentObject)));
        }

        /// <summary>
        /// Открыть окно в параметре окна
        /// </summary>
        /// <param name="dlg">Окно</param>
        /// <param name="currentObject">The current object.</param>
        private static void openWindowCenterParent(Window dlg, DependencyObject currentObject)
        {
            // Unlike ShowDialogCenterParent there is no main-window fallback here: with no Window
            // ancestor the window is centred on screen.
            var parentwin = GetParentWindow(currentObject);

            if (currentObject == null || parentwin == null)
            {
                dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            else
            {
                dlg.Owner = parentwin;
                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            // Show is non-modal, so the caller's window stays usable while this one is open.
            dlg.Show();
        }

        /// <summary>
        /// Активировать последнее открытое модальное окно.
        /// </summary>
        public static void ActivateLastModalWindow()
        {
            // Guards against re-entry. While a pass is running, a nested call on the same thread
            // returns at once. The finally block clears the flag even if a window call throws.
            if (m_isActivatedInProcess)
            {
                return;
            }

            try
            {
                m_isActivatedInProcess = true;

                // Holds the open windows that pass the filter: not closed, hidden from the
                // taskbar, with a start date set, and marked as modal by the extension methods.
                var modalWindows = new List<Window>();

                // берем все Windows что открыты программой
                foreach (var window in Application.Current.Windows)
                {
                    // Application.Current.Windows yields Window objects, so the direct cast holds
                    // for every element.
                    var cW = (Window)window;

                    // исключаем все окна отображаемые в таскбаре и окна которые находятся в состоянии закрытия При закрытии окна у него
                    // сбрасывается дата
                    if (cW.IsClosed() || cW.ShowInTaskbar || cW.GetStartDate() == DateTime.MinValue || !cW.GetIsModalWindow())
                    {
                        continue;
                    }

                    modalWindows.Add(cW);
                }

                var result = new List<Window>();

                // мы получили список окон, которые отображены при помощи ShowDialog, но они могут быть в разобщенном виде, т.е. могут
                // быть в состоянии гипотетически ИСТОРИИ, т.е. ребенок активируется, а потом окна, которые были активированы раньше в
                // порядке возрастания ВАЖНО => Active меняет дату на текущую, при повторных вызовах
                while (modalWindows.Count > 0)
                {
                    // есть только одно окно
                    if (modalWindows.Count == 1)
                    {
                        // The last window left has the latest start date of all, so it is appended
                        // at the end of the ordered list.
                        result.Add(modalWindows[0]);
                        modalWindows.Clear();
                    }
                    else if (modalWindows.Count > 1)
                    {
                        // если несколько окон, то ищем самое раннее и пихаем его в начало списка и удаляем из списка
                        var earlyDate = DateTime.MaxValue;
                        // This is a selection sort. Each pass finds the remaining window with the
                        // smallest start date, appends it to result and removes it. Example: start
                        // times t5, t1 and t3 come out in the order t1, t3, t5.
                        Window earlyWindow = null;
                        var currIndex = -1;

                        for (var i = 0; i < modalWindows.Count; i++)
                        {
                            var iWindow = modalWindows[i];

                            var currWindowTime = iWindow.GetStartDate();

                            // The strict comparison means that when two windows share a start
                            // date, the one earlier in the collection is taken first.
                            if (currWindowTime < earlyDate)
                            {
                                earlyDate = currWindowTime;
                                currIndex = i;
                                earlyWindow = iWindow;
                            }
                        }

                        // если нашли самое раннее окно
                        if (earlyWindow != null)
                        {
                            // currIndex was recorded in the same scan as earlyWindow, so RemoveAt
                            // removes exactly the window just appended.
                            result.Add(earlyWindow);
                            modalWindows.RemoveAt(currIndex);
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                // clear collection
                modalWindows.Clear();

                // assign new collection
                modalWindows.AddRange(result);

                // clear collection
                result.Clear();

                result = null;

                // в конце отсортированного списка будет последнее открытое окно, особо ничего делать не нужно, т.к. при вызове Activate дата
                // обновляется (хоть и выходит за порядок)
                var count = modalWindows.Count;
                if (count > 0)
                {
                    // The last element has the latest start date, so it is the one activated. In
                    // the t1, t3, t5 example the t5 window comes to the front.
                    modalWindows[count - 1].Activate();
                }
            }
            finally
            {
                // Cleared in finally so that one failed pass does not block every later call.
                m_isActivatedInProcess = false;
            }
        }
        #endregion

        #region FindObject
        /// <summary>Поиск объекта в родителях</summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="type">Искомый контрол</param>
        /// <returns>Найденный контрол</returns>
        public static DependencyObject FindObjectFull(DependencyObject currentObject, Type type)
        {
            // Search order: the object itself, then its whole subtree, then the same search
            // starting from its visual parent, and so on up to the root. Matching needs GetType()
            // to equal type exactly, so derived types are not found. Climbing searches the subtree
            // just left a second time as part of the parent's subtree.
            if (currentObject == null)
            {
                return null;
            }

            // check type result
            if (currentObject.GetType() == type)
            {
                return currentObject;
            }

            // FindObjectChild
            var itemDown = FindObjectDown(currentObject, type);
            if (itemDown != null)
            {
                return itemDown;
            }

            DependencyObject parentObjectVisual = null;

            try
            {
                // GetParent throws for objects that are neither Visual nor Visual3D. The catch
                // leaves the parent null, and the next recursive call then returns null.
                parentObjectVisual = VisualTreeHelper.GetParent(currentObject);
            }

            catch
            {
                // ignored
            }

            // FindObjectParent
            return FindObjectFull(parentObjectVisual, type);
        }

        /// <summary>Поиск объекта в родителях</summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="controlName">Искомый контрол</param>
        /// <returns>Найденный контрол</returns>
        public static DependencyObject FindObjectFull(DependencyObject currentObject, string controlName)
        {
            if (currentObject == null)
            {
                return null;
            }

            // Only FrameworkElements carry a Name, so other objects never match by name. The
            // search order is the same as in the type-based overload: self, subtree, then each
            // parent in turn.
            if (currentObject is FrameworkElement && ((FrameworkElement)currentObject).Name == controlName)
            {
                return currentObject;
            }

            var itemDown = FindObjectDown(currentObject, controlName);

            if (itemDown != null)
            {
                return itemDown;
            }

            DependencyObject parentObjectVisual = null;

            try
            {
                parentObjectVisual = VisualTreeHelper.GetParent(currentObject);
            }

            catch
            {
                // ignored
            }

            return FindObjectFull(parentObjectVisual, controlName);
        }

        /// <summary>
        /// Поиск объекта в детях
        /// </summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="type">Искомый контрол</param>
        /// <returns>Найденный контрол</returns>
        public static DependencyObject FindObjectDown(DependencyObject currentObject, Type type)
        {
            // The search covers the start object itself and all its visual descendants, using the
            // same exact-type rule as FindObjectFull.
            if (currentObject == null)
            {
                return null;
            }

            // check type result
            if (currentObject.GetType() == type)
            {
                return currentObject;
            }

            var childrenCount = 0;

            try
            {
                // GetChildrenCount throws for objects that are not visuals. The count then stays
                // 0, so the method returns null.
                childrenCount = VisualTreeHelper.GetChildrenCount(currentObject);
            }

            catch
            {
                // ignored
            }

            if (childrenCount < 1)
            {
                return null;
            }

            // All direct children are checked before any recursion, so a matching direct child
            // wins over a deeper match. Example: with children A and B, where only B and a child
            // of A match, B is returned.
            for (var i = 0; i < childrenCount; i++)
            {
                var item = VisualTreeHelper.GetChild(currentObject, i);
                if (item != null && item.GetType() == type)
                {
                    return item;
                }
            }

            for (var i = 0; i < childrenCount; i++)
            {
                var childObject = VisualTreeHelper.GetChild(currentObject, i);
                if (childObject != null)
                {
                    // Depth-first descent in child order. The recursive call checks childObject
                    // itself again, which repeats the direct-child test above without changing the
                    // result.
                    var item = FindObjectDown(childObject, type);
                    if (item != null)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Поиск объекта в детях
        /// </summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <returns>Найденный контрол</returns>
        public static List<DependencyObject> GetObjectsDown(DependencyObject currentObject)
        {
            // Returns an empty list for null. Otherwise the list holds the start object followed
            // by every visual descendant.
            var result = new List<DependencyObject>();

            if (currentObject == null)
            {
                return result;
            }

            getObjectsDown(currentObject, result);

            return result;
        }

        /// <summary>
        /// Поиск объекта в детях
        /// </summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="resultList">Найденный контрол</param>
        private static void getObjectsDown(DependencyObject currentObject, List<DependencyObject> resultList)
        {
            if (currentObject == null)
            {
                return;
            }

            // Each node is added before its children, giving pre-order: a parent always comes
            // before its descendants, and siblings keep VisualTreeHelper child order.
            resultList.Add(currentObject);

            var childrenCount = 0;

            try
            {
                // A non-visual object makes GetChildrenCount throw; the catch keeps the count at
                // 0, so that node is listed without children.
                childrenCount = VisualTreeHelper.GetChildrenCount(currentObject);
            }

            catch
            {
                // ignored
            }

            if (childrenCount < 1)
            {
                return;
            }

            for (var i = 0; i < childrenCount; i++)
            {
                var childObject = VisualTreeHelper.GetChild(currentObject, i);
                if (childObject != null)
                {
                    getObjectsDown(childObject, resultList);
                }
            }
        }

        /// <summary>Поиск объекта в детях</summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="controlName">Искомый контрол</param>
        /// <returns>Найденный контрол</returns>
        public static DependencyObject FindObjectDown(DependencyObject currentObject, string controlName)
        {
            // Same two-stage order as the type-based overload: self, direct children by Name, then
            // a depth-first descent.
            if (currentObject == null)
            {
                return null;
            }

            if (currentObject is FrameworkElement && ((FrameworkElement)currentObject).Name == controlName)
            {
                return currentObject;
            }

            var childrenCount = 0;

            try
            {
                childrenCount = VisualTreeHelper.GetChildrenCount(currentObject);
            }

            catch
            {
                // ignored
            }

            if (childrenCount < 1)
            {
                return null;
            }

            for (var i = 0; i < childrenCount; i++)
            {
                var item = VisualTreeHelper.GetChild(currentObject, i);
                // Children that are not FrameworkElements are skipped here but still searched
                // below by the recursive pass.
                if (item is FrameworkElement && ((FrameworkElement)item).Name == controlName)
                {
                    return item;
                }
            }

            for (var i = 0; i < childrenCount; i++)
            {
                var childObject = VisualTreeHelper.GetChild(currentObject, i);
                if (childObject != null)
                {
                    var item = FindObjectDown(childObject, controlName);
                    if (item != null)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Поиск объекта в родителях
        /// </summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="type">Искомый контрол</param>
        /// <returns>Найденный контрол</returns>
        public static DependencyObject FindObjectUp(DependencyObject currentObject, Type type)
        {
            // Checks only the object and its visual ancestors, never siblings or children. An
            // exception from GetParent ends the walk with null.
            if (currentObject == null)
            {
                return null;
            }

            // check type result
            if (currentObject.GetType() == type)
            {
                return currentObject;
            }

            DependencyObject parentObjectVisual = null;

            try
            {
                parentObjectVisual = VisualTreeHelper.GetParent(currentObject);
            }

            catch
            {
                // ignored
            }

            return FindObjectUp(parentObjectVisual, type);
        }

        /// <summary>
        /// Поиск объекта в родителях
        /// </summary>
        /// <param name="currentObject">Текущий контрол</param>
        /// <param name="controlName">Искомый контрол</param>
        /// <returns>Найденный контрол</returns>
        public static DependencyObject FindObjectUp(DependencyObject currentObject, string controlName)
        {
            // Name-based counterpart of the upward walk; it returns the nearest ancestor, or the
            // object itself, whose Name equals controlName.
            if (currentObject == null)
            {
                return null;
            }

            if (currentObject is FrameworkElement && ((FrameworkElement)currentObject).Name == controlName)
            {
                return currentObject;
            }

            DependencyObject parentObjectVisual = null;

            try
            {
                parentObjectVisual = VisualTreeHelper.GetParent(currentObject);
            }

            catch
            {
                // ignored
            }

            return FindObjectUp(parentObjectVisual, controlName);
        }
        #endregion

        #region ComboBox

        /// <summary>
        /// Установить выбранный элемент КомбоБоксу в завистимости от значения енумератора
        /// </summary>
        /// <param name="comboBox">Комбо бокс</param>
        /// <param name="enumValue">Значение енумератора</param>
        public static void SetComboBoxValue(ComboBox comboBox, Enum enumValue)
        {
            if (comboBox.Items.Count < 0)
            {
                return;
            }

            // With exactly one item, that item is selected without comparing it to enumValue.
            if (comboBox.Items.Count == 1)
            {
                comboBox.SelectedIndex = 0;
                return;
            }

            var isFounded = false;

            // Items may be KeyValuePair<Enum, string>, IEnumLocalized or EnumWrapper, and all are
            // compared through Convert.ToInt32. Values of different enum types that share a number
            // therefore match: an enumValue of 2 selects the first item whose key or wrapper
            // converts to 2.
            foreach (var comboBoxItem in comboBox.Items)
            {
                var comboBoxItemObject = comboBoxItem as IEnumLocalized;
                var comboBoxItemEnumWrapperObject = comboBoxItem as EnumWrapper;

                // A KeyValuePair item either matches and breaks, or continues to the next item, so
                // the interface and wrapper checks below never see pairs.
                if (comboBoxItem is KeyValuePair<Enum, string>)
                {
                    var pair = (KeyValuePair<Enum, string>)comboBoxItem;

                    if (Convert.ToInt32(pair.Key) != Convert.ToInt32(enumValue))
                    {
                        continue;
                    }

                    comboBox.SelectedValue = comboBoxItem;
                    isFounded = true;
                    break;
                }

                // IEnumLocalized is tested before EnumWrapper. An EnumWrapper item is only
                // compared when the item does not implement IEnumLocalized.
                if (comboBoxItemObject != null)
                {
                    if (comboBoxItemObject.ToInt() == Convert.ToInt32(enumValue))
                    {
                        comboBox.SelectedValue = comboBoxItem;
                        isFounded = true;
                        break;
                    }
                }
                else
                {
                    if (comboBoxItemEnumWrapperObject != null)
                    {
                        if (comboBoxItemEnumWrapperObject.ToInt() == Convert.ToInt32(enumValue))
                        {
                            comboBox.SelectedValue = comboBoxItem;
                            isFounded = true;
                            break;
                        }
                    }
                }
            }

            if (isFounded)
            {
                return;
            }

            // Fallback used only when no item matched by number. For ToneIdentifiers, the
            // localized text of enumValue is compared case-insensitively with the localized text
            // of each ToneIdentifiers key, and the first equal index is selected.
            if (enumValue is ToneIdentifiers)
            {
                var ruleId = EnumLocalizer.Localize((ToneIdentifiers)enumValue);

                for (var index = 0; index < comboBox.Items.Count; index++)
                {
                    var itemGlobal = comboBox.Items[index];
                    if (itemGlobal is KeyValuePair<Enum, string>)
                    {
                        var item = (KeyValuePair<Enum, string>)itemGlobal;

                        if (item.Key is ToneIdentifiers)
                        {
                            var id = EnumLocalizer.Localize((ToneIdentifiers)item.Key);
                            if (string.Compare(ruleId, id, true) != 0)
                            {
                                continue;
                            }

                            comboBox.SelectedIndex = index;
                            isFounded = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Установить выбранный элемент КомбоБоксу в завистимости от значения
        /// </summary>
        /// <param name="comboBox">Комбо бокс</param>
        /// <param name="value">Строковое значение</param>
        public static void SetComboBoxValue(Selector comboBox, string value)
        {
            // A null value returns without changing the selection. As in the enum overload, a
            // single item is selected without comparison.
            if (comboBox.Items.Count < 0 || value == null)
            {
                return;
            }

            if (comboBox.Items.Count == 1)
            {
                comboBox.SelectedIndex = 0;
                return;
            }

            var isFounded = false;
            // First pass: case-sensitive comparison of each item's ToString() with value.
            // EnumWrapper items therefore compare by their localized text.
            foreach (var item in comboBox.Items)
            {
                if (item == null || string.Compare(item.ToString(), value) != 0)
                {
                    continue;
                }

                isFounded = true;
                comboBox.SelectedValue = item;
                break;
            }

            if (isFounded)
            {
                return;
            }

            // Second pass: case-insensitive, only reached when no exact match exists. Example:
            // with items "abc" and "ABC", the value "ABC" selects the second item because the
            // exact pass finds it first.
            foreach (var item in comboBox.Items)
            {
                if (item == null || string.Compare(item.ToString(), value, true) != 0)
                {
                    continue;
                }

                comboBox.SelectedValue = item;
                break;
            }
        }

        #endregion

        #region Получение ccылок на графические ресурсы

        /// <summary>Конвертирование растра GDI в WPF формат</summary>
        /// <param name="bitmap">Растр GDI</param>
        /// <returns>WPF растр</returns>
        public static BitmapSource GetBitmapSourceFromGdiImage(this Bitmap bitmap)
        {
            // Returns null for a null bitmap; otherwise the result has the bitmap's size and
            // resolution.
            if (bitmap == null)
            {
                return null;
            }

            BitmapSource retVal = null;

            var rc = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Locking as Format32bppArgb gives 4 bytes per pixel in B, G, R, A memory order, which
            // is the layout WPF's Bgra32 expects.
            var bitmapData = bitmap.LockBits(rc, ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            try
            {
                // At 32 bits per pixel the stride equals Width * 4, so this is the full buffer
                // size; a 16x16 bitmap gives 1024 bytes.
                var size = rc.Width * rc.Height * 4;
                retVal = BitmapSource.Create(
                    bitmap.Width,
                    bitmap.Height,
                    bitmap.HorizontalResolution,
                    bitmap.VerticalResolution,
                    System.Windows.Media.PixelFormats.Bgra32,
                    null,
                    bitmapData.Scan0,
                    size,
                    bitmapData.Stride);
            }

            finally
            {
                // UnlockBits runs in finally so the bitmap is released even if BitmapSource.Create
                // throws.
                bitmap.UnlockBits(bitmapData);
            }

            return retVal;
        }

        /// <summary>Конвертирование иконки GDI в WPF формат</summary>
        /// <param name="icon">GDI иконка</param>
        /// <returns>WPF иконка</returns>
        public static BitmapSource GetBitmapSourceFromGdiImage(this Icon icon)
        {
            if (icon == null)
            {
                return null;
            }

            // Int32Rect.Empty takes the whole icon, and FromEmptyOptions keeps its native size.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// Получить ControlTemplate из ресурс словаря
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <returns>ControlTemplate или Null</returns>
        public static ControlTemplate GetControlTemplateFromRD(string key)
        {
            // Returns null when the key is empty or there is no application resource tree to
            // search.
            if (string.IsNullOrEmpty(key) || Application.Current == null || Application.Current.Resources == null || Application.Current.Resources.MergedDictionaries == null)
            {
                return null;
            }

            // Only the dictionaries directly in MergedDictionaries are searched, not the
            // application's own entries or nested merged dictionaries. Keys are compared by their
            // ToString() text. A matching key whose value is not a ControlTemplate is skipped and
            // the search goes on.
            foreach (var curResourceDictionary in Application.Current.Resources.MergedDictionaries)
            {
                foreach (var k in curResourceDictionary.Keys)
                {
                    if (string.Compare(k.ToString(), key) != 0)
                    {
                        continue;
                    }

                    var controlTemplate = curResourceDictionary[k] as ControlTemplate;
                    if (controlTemplate != null)
                    {
                        return controlTemplate;
                    }
                }
            }

            // Case-insensitive second pass, reached only when no exact-case key held a
            // ControlTemplate, so an exact-case match is always preferred.
            foreach (var curResourceDictionary in Application.Current.Resources.MergedDictionaries)
            {
                foreach (var k in curResourceDictionary.Keys)
                {
                    if (string.Compare(k.ToString(), key, true) != 0)
                    {
                        continue;
                    }

                    var controlTemplate = curResourceDictionary[k] as ControlTemplate;
                    if (controlTemplate != null)
                    {
                        return controlTemplate;
                    }
                }
            }

            return null;
        }
        #endregion

        #region Показать контрол
        /// <summary>Отобразить контрол безоболочным контролом</summary>
        /// <param name="control">Контрол отображения</param>
        /// <param name="parentControl">Контрол от которого отсчитывается сдвиг</param>
        /// <param name="locationLeftShift">Сдвиг слева</param>
        /// <param name="locationTopShift">Сдвиг справа</param>
        public static void ShowNakedControlDialog(Control control, UIElement parentControl, double locationLeftShift, double locationTopShift)
        {
            // Width and Height are NaN so SizeToContent sizes the window to the control. Manual
            // startup location makes the Left and Top set below take effect.
            var simpleWindow = new SimpleWindow
                               {
                                   WindowStyle = WindowStyle.None,
                                   Content = control,
                                   SizeToContent = SizeToContent.WidthAndHeight,
                                   Width = double.NaN,
                                   Height = double.NaN,
                                   ResizeMode = ResizeMode.NoResize,
                                   WindowStartupLocation = WindowStartupLocation.Manual,
                                   ShowInTaskbar = false
                               };

            // Places the window at the parent control's top-left screen point plus the shifts: a
            // parent at (200, 100) with shifts 10 and 20 puts the window at (210, 120).
            // PointToScreen needs the parent to be shown in a window.
            var controlPosition = parentControl.PointToScreen(new System.Windows.Point(0, 0));
            simpleWindow.Left = controlPosition.X + locationLeftShift;
            simpleWindow.Top = controlPosition.Y + locationTopShift;

            // Modal: blocks until the borderless window closes.
            simpleWindow.ShowDialog();
        }

        /// <summary>Отобразить контрол безоболочным контролом</summary>
        /// <param name="control">Контрол отображения</param>
        /// <param name="parentControl">Контрол от которого отсчитывается сдвиг</param>
        /// <param name="locationLeftShift">Сдвиг слева</param>
        /// <param name="locationTopShift">Сдвиг справа</param>
        public static void ShowNakedControl(Control control, UIElement parentControl, double locationLeftShift, double locationTopShift)
        {
            var simpleWindow = new SimpleWindow
                               {
                                   WindowStyle = WindowStyle.None,
                                   Content = control,
                                   SizeToContent = SizeToContent.WidthAndHeight,
                                   Width = double.NaN,
                                   Height = double.NaN,
                                   ResizeMode = ResizeMode.NoResize,
                                   WindowStartupLocation = WindowStartupLocation.Manual,
                                   ShowInTaskbar = false
                               };

            var controlPosition = parentControl.PointToScreen(new System.Windows.Point(0, 0));
            simpleWindow.Left = controlPosition.X + locationLeftShift;
            simpleWindow.Top = controlPosition.Y + locationTopShift;
            // Non-modal and non-activating: the window opens without taking focus, the call
            // returns at once, and the window stays open until something closes it.
            simpleWindow.ShowActivated = false;
            simpleWindow.Focusable = false;
            simpleWindow.Show();
        }
        #endregion

        #region IDLE

        /// <summary>
        /// Установить ожидаемый курсор текущиму приложению
        /// </summary>
        /// <param name="milliseconds">The milliseconds.</param>
        public static void SetCursorWait(int milliseconds)
        {
            // Returns at once; the work runs on a thread-pool thread. Every 50 ms, until
            // DateHelper reports that the milliseconds have passed, it posts a wait-cursor
            // assignment to the UI dispatcher. For 500 ms that is about ten posts. Exceptions are
            // swallowed, and the finally block always posts a reset to the arrow cursor.
            System.Threading.ThreadPool.QueueUserWorkItem(
                new System.Threading.WaitCallback(delegate
                                                  {
                                                      try
                                                      {
                                                          var curDate = DateTime.Now;
                                                          while (!DateHelper.TimeExpired(curDate, milliseconds, DateInterval.Millisecond))
                                                          {
                                                              Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                                                              {
                                                                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                                              }));

                                                              System.Threading.Thread.Sleep(50);
                                                          }
                                                      }
                                                      catch
                                                      {
                                                          // ignored
                                                      }
                                                      finally
                                                      {
                                                          try
                                                          {
                                                              Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                                                              {
                                                                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                                                              }));
                                                          }
                                                          catch
                                                          {
                                                              // ignored
                                                          }
                                                      }
                                                  }));
        }
        #endregion

        #region

        /// <summary>
        /// Получить ImageSource по имени файла в ресурсах
        /// </summary>
        /// <param name="imageName">Имя изображения</param>
        /// <returns>ImageSource</returns>
        public static ImageSource GetImageSource(string imageName)
        {
            // The same resource name is read twice, once as Bitmap and once as Icon. A Bitmap is
            // preferred, and null is returned when the name is missing or holds neither type.
            var bitmap = Images.ResImg.ResourceManager.GetObject(imageName) as Bitmap;
            var icon = Images.ResImg.ResourceManager.GetObject(imageName) as Icon;

            if (bitmap != null)
            {
                return GetBitmapSourceFromGdiImage(bitmap);
            }

            if (icon != null)
            {
                return GetBitmapSourceFromGdiImage(icon);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Фильтрование входной строки по символам указанным в LoadData.ApplicableCharacterSet и LoadData.NotApplicableCharacterSet
        /// </summary>
        /// <param name="tBox">Текст бокс</param>
        public static void FilterOnlyAllowSymbols(TextBox tBox)
        {
            // Allowed characters are the configured name set in lower and upper case, so input is
            // filtered regardless of case.
            var selectionPosition = tBox.SelectionStart;

            var charset = WpfControlsGlobalSettings.NameApplicableCharacterSet + WpfControlsGlobalSettings.NameApplicableCharacterSet.ToUpper();

            var filtered = StringHelper.FilterSymbols(tBox.Text, charset);

            // The text and caret are only changed when filtering removed something, so normal
            // typing does not reset the caret.
            if (string.Compare(tBox.Text, filtered) != 0)
            {
                tBox.Text = filtered;
                // Assumes one character just before the caret was removed. Example: typing "#"
                // into "abc" gives "abc#" with the caret at 4; the text becomes "abc" and the
                // caret moves to 3. The value is clamped at 0.
                selectionPosition--;
                if (selectionPosition < 0)
                {
                    selectionPosition = 0;
                }

                tBox.SelectionStart = selectionPosition;
            }
        }

        /// <summary>
        /// Фильтрование входной строки по символам указанным в LoadData.ApplicableCharacterSet и LoadData.NotApplicableCharacterSet
        /// </summary>
        /// <param name="tBox">Текст бокс</param>
        /// <param name="allowCharset">Разрешенный набор символов</param>
        public static void FilterOnlyAllowSymbols(TextBox tBox, string allowCharset)
        {
            var selectionPosition = tBox.SelectionStart;

            // allowCharset must be non-null; lower and upper forms are joined so matching ignores
            // case.
            var charset = allowCharset.ToLower() + allowCharset.ToUpper();

            var filtered = StringHelper.FilterSymbols(tBox.Text, charset);

            if (string.Compare(tBox.Text, filtered) != 0)
            {
                tBox.Text = filtered;
                selectionPosition--;
                // Unlike the overload above, the caret is also clamped to the filtered text's
                // length, so it can never point past the end.
                if (selectionPosition > filtered.Length)
                {
                    selectionPosition = filtered.Length;
                }

                if (selectionPosition < 0)
                {
                    selectionPosition = 0;
                }

                tBox.SelectionStart = selectionPosition;
            }
        }

        /// <summary>
        /// Установить курсор текстового контрола в конец
        /// </summary>
        /// <param name="tb">Контрол</param>
        public static void MoveCursorToEnd(TextBox tb)
        {
            if (tb == null)
            {
                return;
            }

            // Null or empty text leaves the caret as it is.
            if (string.IsNullOrEmpty(tb.Text))
            {
                return;
            }

            // Setting SelectionStart to the text length puts the caret after the last character.
            tb.SelectionStart = tb.Text.Length;
        }
    }
}
