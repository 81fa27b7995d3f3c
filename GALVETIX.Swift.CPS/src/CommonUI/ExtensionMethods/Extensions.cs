/*
 * Extension methods that wrap any WPF Control in a new BaseWindow and show it modally or
 * modelessly. They also keep a start date in Window.Tag as a TagInformation, detect modal and
 * closed windows, and position a window relative to a parent. The show methods set the chrome
 * flags, size the window to its content and hand it to WpfHelper, which also finds the parent
 * window for the ContentControl overloads. Positioning comes in two forms: one puts the top-left
 * corner at a third of the parent's size, and the other centres on the parent or main window and
 * keeps the result inside the screen's working area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Reflection;
using System.Windows.Interop;
using Screen = System.Windows.Forms.Screen;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.CommonUI;
using GALVETIX.Swift.CPS.CommonObjects;

namespace GALVETIX.Swift.CPS.CommonUI.ExtensionMethods
{
    public static class Extensions
    {
        #region Show/Hide items
        /// <summary>
        /// Builds a fresh BaseWindow on every call, so each dialog has its own chrome settings. A
        /// null or empty title leaves BaseWindow's own CustomTitle untouched. The window stays out
        /// of the taskbar and is sized to the control, and the bool? result is whatever
        /// WpfHelper.ShowDialogCenterParent returns.
        /// </summary>
        public static bool? ShowDialog(this Control control, DependencyObject parentControl, string title,
                                        bool allowResize, bool allowMaximize, bool allowMinimize, bool showCloseCrossBtn
                                       )
        {
            BaseWindow window = new BaseWindow();
            window.CustomControl = control;
            if (!String.IsNullOrEmpty(title))
            {
                window.CustomTitle = title;
            }

            window.AllowResize = allowResize;
            window.AllowMaximize = allowMaximize;
            window.AllowMinimize = allowMinimize;
            window.ShowCloseCrossBtn = showCloseCrossBtn;
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.ParentWindow = WpfHelper.GetParentWindow(parentControl);
            window.ShowInTaskbar = false;

            return WpfHelper.ShowDialogCenterParent(window, control);
        }


        /// <summary>
        /// Short form that allows resize, maximize and close and turns minimize off, in the
        /// argument order of the full overload.
        /// </summary>
        public static bool? ShowDialog(this Control control, DependencyObject parentControl, string title)
        {
            return control.ShowDialog(parentControl, title,
                                      true, true, false, true
                                     );
        }

        /// <summary>
        /// Modeless counterpart of ShowDialog with the same window setup. The window appears in the
        /// taskbar and can be made topmost, and nothing is returned once WpfHelper.ShowCenterParent
        /// has shown it.
        /// </summary>
        public static void Show(this Control control, DependencyObject parentControl, string title,
                                        bool allowResize, bool allowMaximize, bool allowMinimize, bool showCloseCrossBtn,
                                        bool topmost
                                       )
        {
            BaseWindow window = new BaseWindow();
            window.CustomControl = control;
            if (!String.IsNullOrEmpty(title))
            {
                window.CustomTitle = title;
            }

            window.AllowResize = allowResize;
            window.AllowMaximize = allowMaximize;
            window.AllowMinimize = allowMinimize;
            window.ShowCloseCrossBtn = showCloseCrossBtn;
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.ParentWindow = WpfHelper.GetParentWindow(parentControl);
            window.ShowInTaskbar = true;
            window.Topmost = topmost;

            WpfHelper.ShowCenterParent(window, control);
        }

        /// <summary>
        /// Short form that allows resize, maximize, minimize and close, and does not make the
        /// window topmost.
        /// </summary>
        public static void Show(this Control control, DependencyObject parentControl, string title)
        {
            control.Show(parentControl, title,
                                      true, true, true, true,
                                      false
                                     );
        }

        /// <summary>
        /// A window counts as closed when it has no PresentationSource or its source is disposed,
        /// so a window that has never been shown also reports true.
        /// </summary>
        public static bool IsClosed(this Window wnd)
        {
            PresentationSource source = PresentationSource.FromVisual(wnd);
            if (source == null)
                return true;

            return source.IsDisposed;
        }
        #endregion

        #region ContentControl
        /// <summary>
        /// Returns an empty string rather than null when the control is not hosted in a window.
        /// </summary>
        public static string GetWindowTitle(this ContentControl control)
        {
            Window window = WpfHelper.GetParentWindow(control);
            if (window == null)
                return string.Empty;
            else
                return window.Title;
        }

        public static void CloseWindow(this ContentControl control)
        {
            Window window = WpfHelper.GetParentWindow(control);
            if (window != null)
                window.Close();
        }
        #endregion


        #region Modal window

        /// <summary>
        /// Reads the date written by SetStartDate; any other Tag content, including null, yields
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime GetStartDate(this Window wnd)
        {
            TagInformation tag = wnd.Tag as TagInformation;
            if (tag == null)
                return DateTime.MinValue;

            return tag.StartDate;
        }

        /// <summary>
        /// Replaces any Tag that is not a TagInformation with a new one before writing, so the
        /// earlier value is discarded, including the IsFullScreen string that FrameworkWindowStyle
        /// checks. An existing TagInformation keeps its Tag object.
        /// </summary>
        public static void SetStartDate(this Window wnd, DateTime startDate)
        {
            if (!(wnd.Tag is TagInformation)) wnd.Tag = new TagInformation();

            (wnd.Tag as TagInformation).StartDate = startDate;
        }

        /// <summary>
        /// Reads WPF's non-public Window field _showingAsDialog by reflection; if the running
        /// framework has no such field, GetField returns null and this call throws
        /// NullReferenceException.
        /// </summary>
        public static bool GetIsModalWindow(this Window wnd)
        {
            //--- WARN --- tady je zavisla na .NETu :( 
            //pokud by presly na Silverlight, nejde
            return (bool)typeof(Window).GetField("_showingAsDialog",
               BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
        }
        #endregion



        #region SetLeftCornerToCenterParentWindow(this window, parentWindow)
        public static void SetLeftCornerToCenterParentWindow(this Window window, Window parentWindow)
        {
            setLeftCornerToCenterParent(window, parentWindow);
        }

        public static void SetLeftCornerToCenterParentWindow(this ContentControl control, Window parentWindow)
        {
            setLeftCornerToCenterParent(control, parentWindow);
        }

        private static void setLeftCornerToCenterParent(ContentControl me, Window parentWindow)
        {
            setLeftCornerToCenterParent(WpfHelper.GetParentWindow(me), parentWindow);
        }

        /// <summary>
        /// Puts the window's top-left corner a third of the way across and down the parent rather
        /// than at its centre. For example, a parent at Left 100 with Width 900 gives Left = 100 +
        /// 900 / 3 = 400. A null window or null parent changes nothing.
        /// </summary>
        private static void setLeftCornerToCenterParent(Window window, Window parentWindow)
        {
            if (window == null)
                return;

            if (parentWindow == null)
                return;

            double myLeft = calcOneThird(parentWindow.Left, parentWindow.Width);
            double myTop = calcOneThird(parentWindow.Top, parentWindow.Height);

            window.Left = myLeft;
            window.Top = myTop;
        }

        private static double calcOneThird(double left, double width)
        {
            return left + (width / 3);
        }

        #endregion

        #region SetLocationToCenterParentWindow
        public static void SetLocationToCenterParentWindow(this ContentControl control, Window parentWindow)
        {
            setMyCenterByParentWindow(control, parentWindow);
        }

        public static void SetLocationToCenterParentWindow(this Window window, Window parentWindow)
        {
            setMyCenterByParentWindow(window, parentWindow);
        }

        private static void setMyCenterByParentWindow(ContentControl me, Window parentWindow)
        {
            setMyCenterByParentWindow(WpfHelper.GetParentWindow(me), parentWindow);
        }

        /// <summary>
        /// Centres the window on the parent, falling back to App.MainAppWindow when no parent is
        /// given, then moves it 10 units right and down. When the reference window is maximized,
        /// its centre comes from the screen's working area instead, converted from device pixels
        /// with its TransformFromDevice matrix, or used unchanged when it has no composition
        /// target.
        /// </summary>
        private static void setMyCenterByParentWindow(Window window, Window parentWindow)
        {
            Window okWindow = parentWindow;
            if (parentWindow == null)
                okWindow = App.MainAppWindow;

            if (window == null)
                return;

            if (okWindow == null)
                return;

            //Normalization for not visible window area (there can be only one screen, but dual for example)
            Screen myScreen = Screen.FromHandle(new WindowInteropHelper(okWindow).Handle);

            double myCenterX = calcCenter(window.Left, window.Width);
            double myCenterY = calcCenter(window.Top, window.Height);

            double parentWindowX = calcCenter(okWindow.Left, okWindow.Width);
            double parentWindowY = calcCenter(okWindow.Top, okWindow.Height);
            PresentationSource source = PresentationSource.FromVisual(okWindow);
            System.Windows.Media.Matrix fromDevice = (source != null && source.CompositionTarget != null)
                ? source.CompositionTarget.TransformFromDevice
                : System.Windows.Media.Matrix.Identity;
            Point areaTopLeft = fromDevice.Transform(new Point(myScreen.WorkingArea.Left, myScreen.WorkingArea.Top));
            Point areaBottomRight = fromDevice.Transform(new Point(myScreen.WorkingArea.Right, myScreen.WorkingArea.Bottom));
            if (okWindow.WindowState == WindowState.Maximized)
            {
                parentWindowX = calcCenter(areaTopLeft.X, areaBottomRight.X - areaTopLeft.X);
                parentWindowY = calcCenter(areaTopLeft.Y, areaBottomRight.Y - areaTopLeft.Y);
            }

            //base location
            double offsetX = myCenterX - parentWindowX;
            // Example: window Left 0 and Width 200 give a centre of 100, and parent Left 100 and
            // Width 800 give 500. offsetX is then -400, so Left becomes 400 and then 410, leaving
            // the window's centre 10 units right of the parent's.
            window.Left -= offsetX;

            //muj nudny design :) 
            window.Left += 10;

            //base location
            double offsetY = myCenterY - parentWindowY;
            window.Top -= offsetY;

            //muj nudny design :) 
            window.Top += 10;


            //Back to the screen visible area 
            if (okWindow.Left >= areaTopLeft.X) //share my screen with parent window
            {
                // The left edge is clamped only when the reference window's left edge lies inside
                // the working area; if the parent sits partly left of it, the child may stay there
                // too. Right and bottom edges are never checked.
                if (window.Left < areaTopLeft.X)
                    window.Left = areaTopLeft.X;
            }

            if (okWindow.Top >= areaTopLeft.Y) //share my screen with parent window
            {
                // Same rule for the vertical axis, using the top edges.
                if (window.Top < areaTopLeft.Y)
                    window.Top = areaTopLeft.Y;
            }
        }

        private static double calcCenter(double left, double width)
        {
            return left + (width / 2);
        }

        #endregion

        #region List helper
        /// <summary>
        /// Forwards to WpfHelper.SetComboBoxValue, where the matching rules live.
        /// </summary>
        public static void SetComboBoxValue(this ComboBox combobox, string value)
        {
            WpfHelper.SetComboBoxValue(combobox, value);
        }
        #endregion
    }
}
