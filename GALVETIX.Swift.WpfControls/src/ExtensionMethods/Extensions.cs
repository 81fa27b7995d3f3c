/*
 * Extension methods that host a control inside a BaseWindow and show it modally or modelessly,
 * position windows relative to a parent, keep per-window data in Window.Tag as TagInformation, and
 * classify rules, devices and IP addresses. The modal overloads all configure a BaseWindow the
 * same way and differ only in defaults and the fixed-location flags; showing and centering are
 * handed to WpfHelper. Positioning helpers accept either a window or a content control and resolve
 * the control's host window first, then run one shared Window-based calculation. Title pieces are
 * stored in TagInformation and the title is then rewritten to trigger a refresh.
 */
using System;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using NS.Common;
using NS.Common.Objects;
using GALVETIX.Common;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Devices.Gob;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules.UserModule;
using GALVETIX.Swift.WpfControls.Helpers;
using ComboBox = System.Windows.Controls.ComboBox;
namespace GALVETIX.Swift.WpfControls.ExtensionMethods
{
    public static class Extensions
    {
        //Most using: show dialog modal window
        public static bool? ShowDialog(this System.Windows.Controls.Control control, DependencyObject parentControl, string title, bool allowResize, 
                                      bool allowMaximize, bool allowMinimize, bool showCloseCrossBtn,bool cutTitleWhenStart)
        {
            // When parentControl is not inside a window, the main application window is used as
            // the parent instead.
            BaseWindow wnd = new BaseWindow();
            wnd.CustomControl = control;
            // A null or empty title leaves the BaseWindow's own CustomTitle untouched.
            if (!string.IsNullOrEmpty(title))
            {
                wnd.CustomTitle = title;
            }
            wnd.AllowResize = allowResize;
            wnd.AllowMaximize = allowMaximize;
            wnd.AllowMinimize = allowMinimize;
            wnd.ShowCloseCrossBtn = showCloseCrossBtn;
            // The window sizes itself to the hosted control rather than to a fixed size.
            wnd.SizeToContent = SizeToContent.WidthAndHeight;
            wnd.ParentWindow = WpfHelper.GetParentWindow(parentControl);
            if (wnd.ParentWindow == null)
            {
                wnd.ParentWindow = Base.MainApplicationWindow as Window;
            }
            wnd.ShowInTaskbar = false;
            wnd.ShowIcon = false;
            wnd.CutTitleWhenStart = cutTitleWhenStart;
            return WpfHelper.ShowDialogCenterParent(wnd, control);
        }

        public static bool? ShowDialog(this System.Windows.Controls.Control control, DependencyObject parentControl, string title, bool allowResize,
                                      bool allowMaximize, bool allowMinimize, bool showCloseCrossBtn, bool cutTitleWhenStart, double locationX, double locationY)
        {
            BaseWindow wnd = new BaseWindow();
            // setMyCenterByParentWindow below checks ShowAtFixedLocation and places the window at
            // FixedLocationX/FixedLocationY instead of centering it.
            wnd.ShowAtFixedLocation = true;
            wnd.FixedLocationX = locationX;
            wnd.FixedLocationY = locationY;
            wnd.CustomControl = control;
            if (!string.IsNullOrEmpty(title))
            {
                wnd.CustomTitle = title;
            }
            wnd.AllowResize = allowResize;
            wnd.AllowMaximize = allowMaximize;
            wnd.AllowMinimize = allowMinimize;
            wnd.ShowCloseCrossBtn = showCloseCrossBtn;
            wnd.SizeToContent = SizeToContent.WidthAndHeight;
            wnd.ParentWindow = WpfHelper.GetParentWindow(parentControl);
            if (wnd.ParentWindow == null)
            {
                wnd.ParentWindow = Base.MainApplicationWindow as Window;
            }
            wnd.ShowInTaskbar = false;
            wnd.ShowIcon = false;
            wnd.CutTitleWhenStart = cutTitleWhenStart;
            return WpfHelper.ShowDialogCenterParent(wnd, control);
        }

        public static bool? ShowDialog(this System.Windows.Controls.Control control, DependencyObject parentControl, string title, bool allowResize, 
                                      bool allowMaximize, bool allowMinimize, bool showCloseCrossBtn)
        {
            // cutTitleWhenStart defaults to false.
            return ShowDialog(control, parentControl, title, allowResize, allowMaximize, allowMinimize, showCloseCrossBtn, false);
        }

        public static bool? ShowDialog(this System.Windows.Controls.Control control, DependencyObject parentControl, string title)
        {
            // Defaults: resizable, no maximize, no minimize, close cross shown.
            return ShowDialog(control
                            , parentControl
                            , title
                            , true
                            , false
                            , false
                            , true);
        }

        public static bool? ShowDialogNoResize(this System.Windows.Controls.Control control, DependencyObject parentControl, string title)
        {
            // Same defaults as ShowDialog above except that the window cannot be resized.
            return ShowDialog(control
                            , parentControl
                            , title
                            , false
                            , false
                            , false
                            , true);
        }

        //Show modeless window
        public static void Show(this System.Windows.Controls.Control control, DependencyObject parentControl, string title, bool allowResize,
                                      bool allowMaximize, bool allowMinimize, bool showCloseCrossBtn, bool topmost)
        {
            // Unlike the modal overloads, a missing parent window is not replaced with the main
            // application window, and the window appears in the taskbar.
            BaseWindow wnd = new BaseWindow();
            wnd.CustomControl = control;
            if (!string.IsNullOrEmpty(title))
            {
                wnd.CustomTitle = title;
            }
            wnd.AllowResize = allowResize;
            wnd.AllowMaximize = allowMaximize;
            wnd.AllowMinimize = allowMinimize;
            wnd.ShowCloseCrossBtn = showCloseCrossBtn;
            wnd.SizeToContent = SizeToContent.WidthAndHeight;
            wnd.ParentWindow = WpfHelper.GetParentWindow(parentControl);
            wnd.ShowInTaskbar = true;
            wnd.Topmost = topmost;
            wnd.ShowIcon = false;
            WpfHelper.ShowCenterParent(wnd, control);
        }

        public static void Show(this System.Windows.Controls.Control control, DependencyObject parentControl, string title)
        {
            // Defaults: resize, maximize, minimize and the close cross all enabled, and not
            // topmost.
            Show(control
                      , parentControl
                      , title
                      , true
                      , true
                      , true
                      , true
                      , false);
        }

        public static void AllowCloseWindowByEscapeKey(this System.Windows.Controls.ContentControl control, bool allowClose)
        {
            // Does nothing when the host window is not a BaseWindow or there is none.
            BaseWindow parrentWindow = WpfHelper.GetParentWindow(control) as BaseWindow;
            if (parrentWindow != null)
            {
                parrentWindow.CloseByEscape = allowClose;
            }
        }

        public static bool IsClosed(this Window wnd)
        {
            // A window with no PresentationSource counts as closed, which also covers a window
            // that has not been shown yet.
            PresentationSource source = PresentationSource.FromVisual(wnd);
            if (source == null)
            {
                return true;
            }
            return source.IsDisposed;
        }

        public static string GetWindowTitle(this System.Windows.Controls.ContentControl control)
        {
            Window parentWindow = WpfHelper.GetParentWindow(control);

            if (parentWindow == null)
            {
                return string.Empty;
            }
            return parentWindow.Title;
        }

        public static void CloseWindow(this System.Windows.Controls.ContentControl control)
        {
            Window parentWindow = WpfHelper.GetParentWindow(control);
            if (parentWindow != null)
            {
                parentWindow.Close();
            }
        }

        public static DateTime GetStartDate(this Window wnd)
        {
            // DateTime.MinValue means no start date has been stored.
            TagInformation info = wnd.Tag as TagInformation;
            if (info == null)
            {
                return DateTime.MinValue;
            }
            return info.StartDate;
        }

        public static void SetStartDate(this Window wnd, DateTime startDate)
        {
            // Any Tag value that is not a TagInformation is discarded and replaced.
            if (!(wnd.Tag is TagInformation))
            {
                wnd.Tag = new TagInformation();
            }
            ((TagInformation)wnd.Tag).StartDate = startDate;
        }

        public static bool GetIsModalWindow(this Window wnd)
        {
            Type type = typeof (Window);
            // Window has no public property for this state, so its non-public field is read by
            // reflection and unboxed to bool.
            FieldInfo infoFreeField = type.GetField("_showingAsDialog", BindingFlags.Instance | BindingFlags.NonPublic);
            Object result = infoFreeField.GetValue(wnd);
            return (Boolean) result;
        }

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

        private static void setLeftCornerToCenterParent(Window window, Window parentWindow)
        {
            if (window != null && parentWindow != null)
            {
                // Puts the window's top-left corner one third into the parent; for example, parent
                // Left 100 and Width 900 give newLeft 400. Nothing moves when either window is
                // null.
                double newLeft = calcOneThird(parentWindow.Left, parentWindow.Width);
                double newTop = calcOneThird(parentWindow.Top, parentWindow.Height);
                window.Left = newLeft;
                window.Top = newTop;
            }
        }

        private static double calcOneThird(double left, double width)
        {
            return left + width / 3;
        }

        //Установка  центра контрола относительно центра родительского окна
        public static void SetLocationToCenterParentWindow(this System.Windows.Controls.ContentControl control,
                                                           Window parentWindow)
        {
            setMyCenterByParentWindow(control, parentWindow);
        }

        public static void SetLocationToCenterParentWindow(this Window window,
                                                           Window parentWindow)
        {
            setMyCenterByParentWindow(window, parentWindow);
        }

        private static void setMyCenterByParentWindow(System.Windows.Controls.ContentControl me,
                                                      Window parentWindow)
        {
            setMyCenterByParentWindow(WpfHelper.GetParentWindow(me), parentWindow);
        }

        private static void setMyCenterByParentWindow(Window window,
                                                      Window parentWindow)
        {
            // A fixed location takes priority over centering and applies even when there is no
            // parent.
            BaseWindow baseWindow = window as BaseWindow;
            if (baseWindow != null && baseWindow.ShowAtFixedLocation)
            {
                window.Left = baseWindow.FixedLocationX;
                window.Top = baseWindow.FixedLocationY;
                return;
            }

            // With no parent given, the main application window is used as the reference.
            Window pWindow = parentWindow != null ? parentWindow : Base.MainApplicationWindow as Window;

            if (window != null && pWindow != null)
            {
                // Screen.WorkingArea is in device pixels, so its corners are converted to WPF
                // units with TransformFromDevice; for example, at 150% scaling a right edge of
                // 1920 px becomes 1280. Without a presentation source the identity matrix leaves
                // them unchanged.
                var screen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(pWindow).Handle);
                double myLeftCenter = calcCenter(window.Left, window.Width);
                double myTopCenter = calcCenter(window.Top, window.Height);

                double parentLeftCenter = calcCenter(pWindow.Left, pWindow.Width);
                double parentTopCenter = calcCenter(pWindow.Top, pWindow.Height);
                PresentationSource source = PresentationSource.FromVisual(pWindow);
                System.Windows.Media.Matrix fromDevice = (source != null && source.CompositionTarget != null)
                    ? source.CompositionTarget.TransformFromDevice
                    : System.Windows.Media.Matrix.Identity;
                System.Windows.Point areaTopLeft = fromDevice.Transform(new System.Windows.Point(screen.WorkingArea.Left, screen.WorkingArea.Top));
                System.Windows.Point areaBottomRight = fromDevice.Transform(new System.Windows.Point(screen.WorkingArea.Right, screen.WorkingArea.Bottom));
                // For a maximized parent, the center of the screen's working area is used instead
                // of the parent's Left/Top/Width/Height.
                if (pWindow.WindowState == WindowState.Maximized)
                {
                    parentLeftCenter = calcCenter(areaTopLeft.X, areaBottomRight.X - areaTopLeft.X);
                    parentTopCenter = calcCenter(areaTopLeft.Y, areaBottomRight.Y - areaTopLeft.Y);
                }

                // Moves the window by the difference between the two centers, then 10 units right
                // and down. For example, window Left 0 and Width 400 (center 200) with parent
                // center 600 give offset -400, so Left becomes 400 and then 410.
                double offset = myLeftCenter - parentLeftCenter;
                window.Left = window.Left - offset;
                window.Left = window.Left + 10;
                offset = myTopCenter - parentTopCenter;
                window.Top = window.Top - offset;
                window.Top = window.Top + 10;
                //корректировка позиции, если она после первого вычисления оказалась не в рабочей зоне
                if (pWindow.Left >= areaTopLeft.X)
                {
                    // Only the left and top edges are pulled back into the working area, and only
                    // when the parent itself starts inside it; the right and bottom edges are left
                    // as computed.
                    if (window.Left < areaTopLeft.X)
                    {
                        window.Left = areaTopLeft.X;
                    }
                }
                if (pWindow.Top >= areaTopLeft.Y)
                {
                    if (window.Top < areaTopLeft.Y)
                    {
                        window.Top = areaTopLeft.Y;
                    }
                }
            }
        }

        /// <summary>
        /// Midpoint of a span, e.g. left 100 and width 400 give 300.
        /// </summary>
        private static double calcCenter(double left, double width)
        {
            return left + width / 2;
        }

        #region SetValueToComboBox
        /// <summary>
        /// устанавливает в комбобокс текст, по умолчанию равно - SelectedItem = value
        /// если в комбобоксе есть текст, и нет такого елемента, то пытается установить текст через текст контрол.
        /// </summary>
        public static void SetComboBoxValue(this ComboBox combobox, string value)
        {
            // Delegates to WpfHelper.SetComboBoxValue.
            WpfHelper.SetComboBoxValue(combobox, value);
        }
        #endregion SetValueToComboBox

        #region SetVersion
        
        /// <summary>
        /// Устанавливает версию в заголовок окна
        /// </summary>
        public static void SetHeaderVersion(this Window wnd, string versionNumber)
        {
            // Slot numbers 1, 2 and 3 map to TagInformation.Text1, Text2 and Text3.
            setTextWindow(wnd, versionNumber, 1);
        }

        public static void SetHeaderBetaVersion(this Window wnd, string betaVersionNumber)
        {
            setTextWindow(wnd, betaVersionNumber, 2);
        }
        public static void SetHeaderBetaText(this Window wnd, string betaText)
        {
            setTextWindow(wnd, betaText, 3);
        }

        /// <summary>
        /// Установка текста в заголовок окна
        /// </summary>
        private static void setTextWindow(Window wnd, string text, int number)
        {
            // A missing or foreign Tag is replaced with a new TagInformation whose StartDate is
            // now.
            TagInformation info = wnd.Tag as TagInformation;
            if (info == null)
            {
                info = new TagInformation();
                info.StartDate = DateTime.Now;
                wnd.Tag = info;
            }

            // Any number of 1 or less goes to Text1; numbers above 3 store nothing but still
            // trigger the title refresh.
            if (number <= 1)
            {
                info.Text1 = text;
            }
            if (number == 2)
            {
                info.Text2 = text;
            }
            if (number == 3)
            {
                info.Text3 = text;
            }
            //Заголовок меняется только если основные компоненты загрузились, эта часть установлена в BaseWindow
            string oldTitle = wnd.Title;
            // Assigning the same value again would raise no dependency property change, so the
            // title is briefly changed and then restored, producing two change notifications while
            // the text ends up the same.
            wnd.Title += " ";
            wnd.Title = oldTitle;
        }

        #endregion SetVersion

        #region IsSomethingRule

        public static bool IsUserScenarioModule(this SwiftElEventModule rule)
        {
            // True for SwiftElUserModule or any type derived from it.
            return (rule is SwiftElUserModule);
        }
        #endregion IsSomethingRule

        #region IsSomething 

        public static bool IsOptionalBoardDevice(this SwiftDevice swiftDevice)
        {
            // True for either of the two device types, or types derived from them.
            return ((swiftDevice is SwiftSt002BaseDevice) || (swiftDevice is SwiftGobTrackerDeviceV020000));
        }

        public static bool IsAgentDevice(this SwiftDevice swiftDevice)
        {
            return (swiftDevice is SwiftIpGateDevice);
        }

        public static bool IsDT200Device(this SwiftDevice swiftDevice)
        {
            return (swiftDevice is SwiftDt200Device);
        }

        public static bool IsNotEmpty(this IPAddress ipAddress)
        {
            if (ipAddress == null)
            {
                return false;
            }

            if (ipAddress.Equals(new IPAddress(0L)))
            {
                return false;
            }
            return true;
        }
        
        #endregion IsSomething
    }
}
