/*
 * Gives a WPF Window custom chrome through attached properties. Setting UseCustomWindowStyle
 * creates one FrameworkWindowStyle for the window and stores it in a read-only attached property,
 * whose callback attaches it. The attached instance hooks the message procedure once the HWND
 * exists and passes WM_GETMINMAXINFO to Win32.WmGetMinMaxInfo, unless the Tag marks the window as
 * full screen. IsCaption and FrameElement turn ordinary elements into a title bar or resize
 * borders by sending non-client mouse messages. The Disable* properties switch the icon and
 * caption buttons through Win32 helpers, and the class-level Minimize, Maximize and Close commands
 * honour the same flags.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;


namespace GALVETIX.Swift.CPS.CommonUI
{
    /// <summary>
    /// Resize-border codes for FrameElement. Each value except NONE equals a Win32 hit-test
    /// constant and is sent unchanged as wParam in frame_MouseDown, so these values must stay in
    /// step with those constants.
    /// </summary>
    public enum FrameElement
    {
        /// <summary>
        /// NONE marks an element that is not a resize border; OnFrameElementChanged removes the
        /// mouse handler for it.
        /// </summary>
        NONE = 0,

        TOP = Win32.HTTOP,

        LEFT = Win32.HTLEFT,

        RIGHT = Win32.HTRIGHT,

        BOTTOM = Win32.HTBOTTOM,

        TOPLEFT = Win32.HTTOPLEFT,

        TOPRIGHT = Win32.HTTOPRIGHT,

        BOTTOMLEFT = Win32.HTBOTTOMLEFT,

        BOTTOMRIGHT = Win32.HTBOTTOMRIGHT
    }

    /// <summary>
    /// Derives from Freezable so an instance can be stored as a dependency property value;
    /// AttachToWindow ties each instance to a single window through the fields below.
    /// </summary>
    public class FrameworkWindowStyle : Freezable
    {
        /// <summary>
        /// Registered read-only, so the per-window style can be set only inside this class through
        /// SetFrameworkWindowStyle; its callback attaches and detaches instances.
        /// </summary>
        private static readonly DependencyPropertyKey FrameworkWindowStylePropertyKey = DependencyProperty.RegisterAttachedReadOnly("FrameworkWindowStyle", typeof(FrameworkWindowStyle), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnFrameworkWindowStyleChanged)));

        public static readonly DependencyProperty FrameworkWindowStyleProperty = FrameworkWindowStylePropertyKey.DependencyProperty;

        /// <summary>
        /// Creates the three routed commands and registers them with the class before any static
        /// member is used or any instance is created.
        /// </summary>
        static FrameworkWindowStyle()
        {
            InitializeCommands();
        }

        /// <summary>
        /// Required by Freezable for cloning; it produces a new instance that is not attached to
        /// any window.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new FrameworkWindowStyle();
        }

        /// <summary>
        /// Handles only real windows outside the designer, and setting the same instance again does
        /// nothing.
        /// </summary>
        private static void OnFrameworkWindowStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Window window = d as Window;

            if (DesignerProperties.GetIsInDesignMode(d) || window == null || e.OldValue == e.NewValue)
                return;

            FrameworkWindowStyle style = e.NewValue as FrameworkWindowStyle;

            FrameworkWindowStyle old = e.OldValue as FrameworkWindowStyle;
            // The old style detaches before the new one attaches, so its window event handlers are
            // removed first; its second argument is true only when no new style takes its place.
            if (old != null)
            {
                old.DettachFromWindow(window, style == null);
            }

            if (style != null)
            {
                style.AttachToWindow(window);
            }
        }

        /// <summary>
        /// Returns null for a window on which UseCustomWindowStyle has never been set, because that
        /// callback is the only place a style is stored.
        /// </summary>
        public static FrameworkWindowStyle GetFrameworkWindowStyle(Window window)
        {
            return (FrameworkWindowStyle)window.GetValue(FrameworkWindowStyleProperty);
        }

        private static void SetFrameworkWindowStyle(Window window, FrameworkWindowStyle extender)
        {
            window.SetValue(FrameworkWindowStylePropertyKey, extender);
        }

        /// <summary>
        /// The window this instance is attached to, plus the interop helper whose Handle
        /// GetWindowHandle returns; both are set in AttachToWindow.
        /// </summary>
        private Window window;
        private WindowInteropHelper windowInteropHelper;
        private HwndSource hwndSource;

        /// <summary>
        /// A window whose HWND does not exist yet gets the hook on SourceInitialized; a window that
        /// is already shown is hooked at once.
        /// </summary>
        private void AttachToWindow(Window window)
        {
            this.window = window;
            windowInteropHelper = new WindowInteropHelper(window);

            if (windowInteropHelper.Handle == IntPtr.Zero)
                window.SourceInitialized += Window_SourceInitialized;
            else
                Window_SourceInitialized(window, EventArgs.Empty);

            window.StateChanged += window_StateChanged;
        }

        /// <summary>
        /// Does nothing for a window this instance is not attached to.
        /// </summary>
        private void DettachFromWindow(Window window, bool restoreState)
        {
            if (this.window != window)
                return;

            hwndSource.Dispose();
            window.StateChanged -= window_StateChanged;
            window.SourceInitialized -= Window_SourceInitialized;
        }

        /// <summary>
        /// True only when the window's Tag turns into the string IsFullScreen;
        /// Extensions.SetStartDate replaces such a Tag with a TagInformation, which switches this
        /// off.
        /// </summary>
        private bool isFullScreen
        {
            get
            {
                if (window == null) return false;
                if (window.Tag == null) return false;
                if (window.Tag.ToString() == "IsFullScreen")
                    return true;

                return false;
            }
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // Takes the HWND source of the window held in the field, not of the sender.
            HwndSource hwndSource = HwndSource.FromHwnd(new WindowInteropHelper(window).Handle);
            hwndSource.AddHook(WindowProc);
        }

        private void window_StateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For WM_GETMINMAXINFO, lParam points to the MINMAXINFO structure, and it is handed to
        /// Win32.WmGetMinMaxInfo unless the window is marked full screen. handled is never set and
        /// zero is returned, so WPF goes on processing every message.
        /// </summary>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == Win32.WM_GETMINMAXINFO)
            {
                if (!isFullScreen)
                    Win32.WmGetMinMaxInfo(hwnd, lParam);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Setting IsCaption to true on any UIElement makes a press on it drag the window and a
        /// double-click maximize or restore it.
        /// </summary>
        public static readonly DependencyProperty IsCaptionProperty = 
            DependencyProperty.RegisterAttached("IsCaption", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnIsCaptionChanged)));

        public static bool GetIsCaption(DependencyObject d)
        {
            return (bool)d.GetValue(IsCaptionProperty);
        }

        public static void SetIsCaption(DependencyObject d, bool value)
        {
            d.SetValue(IsCaptionProperty, value);
        }

        /// <summary>
        /// Records, per element, whether the left button was already down when the pointer entered;
        /// element_MouseUp uses it to ignore releases from drags that began elsewhere.
        /// </summary>
        private static readonly DependencyProperty MouseStateOnEnterProperty = DependencyProperty.RegisterAttached("MouseStateOnEnter", typeof(MouseButtonState), typeof(FrameworkWindowStyle));

        private static MouseButtonState GetMouseStateOnEnter(UIElement element)
        {
            return (MouseButtonState)element.GetValue(MouseStateOnEnterProperty);
        }

        private static void SetMouseStateOnEnter(UIElement element, MouseButtonState state)
        {
            element.SetValue(MouseStateOnEnterProperty, state);
        }

        /// <summary>
        /// Subscribes when IsCaption becomes true and unsubscribes when it becomes false; the
        /// callback fires only on real value changes, so setting true again does not add handlers
        /// twice.
        /// </summary>
        private static void OnIsCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;
            if (element == null)
                return;

            if (GetIsCaption(d))
            {
                element.MouseEnter += element_MouseEnter;
                element.MouseUp += element_MouseUp;
                element.MouseDown += element_MouseDown;
            }
            else
            {
                element.MouseEnter -= element_MouseEnter;
                element.MouseUp -= element_MouseUp;
                element.MouseDown -= element_MouseDown;
            }
        }

        private static void element_MouseEnter(object sender, MouseEventArgs e)
        {
            SetMouseStateOnEnter(sender as UIElement, e.LeftButton);
        }

        /// <summary>
        /// Reacts only to a left-button release with ClickCount 2, and ignores it if the button was
        /// already pressed when the pointer entered or if maximize is disabled. Otherwise it resets
        /// the recorded state and sends a caption double-click, so Windows itself toggles between
        /// maximized and restored.
        /// </summary>
        private static void element_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left || e.ClickCount != 2)
                return;

            if (GetMouseStateOnEnter(sender as UIElement) == MouseButtonState.Pressed)
                return;

            Window window = Window.GetWindow(sender as DependencyObject);
            if (window == null)
                return;

            if (GetDisableMaximizeButton(window))
                return;

            e.Handled = true;
            SetMouseStateOnEnter(sender as UIElement, MouseButtonState.Released);
            Win32.SendMessage(GetWindowHandle(window), Win32.WM_NCLBUTTONDBLCLK, new IntPtr(Win32.HTCAPTION), IntPtr.Zero);
        }

        /// <summary>
        /// Turns a single left press into WM_NCLBUTTONDOWN on the caption, so Windows runs its own
        /// drag-move. Presses with ClickCount 2 are left alone so that the double-click reaches
        /// element_MouseUp.
        /// </summary>
        private static void element_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left || e.ClickCount == 2)
                return;

            Window window = Window.GetWindow(sender as DependencyObject);
            if (window == null)
                return;

            e.Handled = true;
            Win32.SendMessage(GetWindowHandle(window), Win32.WM_NCLBUTTONDOWN, new IntPtr(Win32.HTCAPTION), IntPtr.Zero);
        }

        /// <summary>
        /// Setting a FrameElement other than NONE on any UIElement makes left presses on it resize
        /// the window from that edge or corner.
        /// </summary>
        public static readonly DependencyProperty FrameElementProperty = DependencyProperty.RegisterAttached("FrameElement", typeof(FrameElement), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnFrameElementChanged)));

        public static FrameElement GetFrameElement(DependencyObject d)
        {
            return (FrameElement)d.GetValue(FrameElementProperty);
        }

        public static void SetFrameElement(DependencyObject d, FrameElement value)
        {
            d.SetValue(FrameElementProperty, value);
        }

        private static void OnFrameElementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;
            if (element == null)
                return;

            if (GetFrameElement(d) == FrameElement.NONE)
                element.MouseDown -= frame_MouseDown;
            else
                element.MouseDown += frame_MouseDown;
        }

        /// <summary>
        /// Acts only on a window in the Normal state, so a maximized or minimized window cannot be
        /// resized from its borders. A single press sends WM_NCLBUTTONDOWN and a double-click sends
        /// WM_NCLBUTTONDBLCLK, both with the element's hit-test code as wParam; for example,
        /// BOTTOMRIGHT starts a corner resize.
        /// </summary>
        private static void frame_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
                return;

            Window window = Window.GetWindow(sender as DependencyObject);
            if (window == null)
                return;

            if (window.WindowState != WindowState.Normal)
                return;

            e.Handled = true;
            Win32.SendMessage(GetWindowHandle(window), e.ClickCount == 2 ? Win32.WM_NCLBUTTONDBLCLK : Win32.WM_NCLBUTTONDOWN, new IntPtr((int)GetFrameElement(sender as DependencyObject)), IntPtr.Zero);
        }

        /// <summary>
        /// Four window-only flags. Each change callback applies its flag through the matching Win32
        /// enable or disable helper, and the CanExecute handlers and the caption double-click read
        /// the flags back.
        /// </summary>
        public static readonly DependencyProperty DisableIconProperty = DependencyProperty.RegisterAttached("DisableIcon", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnDisableIconChanged)));

        public static bool GetDisableIcon(Window w)
        {
            return (bool)w.GetValue(DisableIconProperty);
        }

        public static void SetDisableIcon(Window w, bool value)
        {
            w.SetValue(DisableIconProperty, value);
        }

        public static readonly DependencyProperty DisableMinimizeButtonProperty = DependencyProperty.RegisterAttached("DisableMinimizeButton", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnDisableMinimizeButtonChanged)));

        public static bool GetDisableMinimizeButton(Window w)
        {
            return (bool)w.GetValue(DisableMinimizeButtonProperty);
        }

        public static void SetDisableMinimizeButton(Window w, bool value)
        {
            w.SetValue(DisableMinimizeButtonProperty, value);
        }

        public static readonly DependencyProperty DisableMaximizeButtonProperty = DependencyProperty.RegisterAttached("DisableMaximizeButton", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnDisableMaximizeButtonChanged)));

        public static bool GetDisableMaximizeButton(Window w)
        {
            return (bool)w.GetValue(DisableMaximizeButtonProperty);
        }

        public static void SetDisableMaximizeButton(Window w, bool value)
        {
            w.SetValue(DisableMaximizeButtonProperty, value);
        }

        public static readonly DependencyProperty DisableCloseButtonProperty = DependencyProperty.RegisterAttached("DisableCloseButton", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata(new PropertyChangedCallback(OnDisableCloseButtonChanged)));

        public static bool GetDisableCloseButton(Window w)
        {
            return (bool)w.GetValue(DisableCloseButtonProperty);
        }

        public static void SetDisableCloseButton(Window w, bool value)
        {
            w.SetValue(DisableCloseButtonProperty, value);
        }

        /// <summary>
        /// Applies the flag once the HWND exists: at once when GetWindowHandle returns a handle,
        /// otherwise on SourceInitialized. The delegate reads the property when it runs, so the
        /// value current at that moment wins.
        /// </summary>
        private static void OnDisableIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Window w = d as Window;
            if (w == null)
                return;

            EventHandler initialized = null;
            initialized = delegate
                {
                    if (GetDisableIcon(w))
                        Win32.DisableWindowIcon(w);
                    else
                        Win32.EnableWindowIcon(w);
                };
            if (GetWindowHandle(w) == IntPtr.Zero)
                w.SourceInitialized += initialized;
            else
                initialized(w, EventArgs.Empty);
        }

        /// <summary>
        /// Same deferral pattern as the icon flag, for the minimize button.
        /// </summary>
        private static void OnDisableMinimizeButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Window w = d as Window;
            if (w == null)
                return;

            EventHandler initialized = null;
            initialized = delegate
            {
                if (GetDisableMinimizeButton(w))
                    Win32.DisableMinimize(w);
                else
                    Win32.EnableMinimize(w);
            };
            if (GetWindowHandle(w) == IntPtr.Zero)
                w.SourceInitialized += initialized;
            else
                initialized(w, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern for maximize; here the delegate also removes itself from SourceInitialized
        /// after running.
        /// </summary>
        private static void OnDisableMaximizeButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Window w = d as Window;
            if (w == null)
                return;

            EventHandler initialized = null;
            initialized = delegate
            {
                if (GetDisableMaximizeButton(w))
                    Win32.DisableMaximize(w);
                else
                    Win32.EnableMaximize(w);

                w.SourceInitialized -= initialized;
            };
            if (GetWindowHandle(w) == IntPtr.Zero)
                w.SourceInitialized += initialized;
            else
                initialized(w, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern for the close button.
        /// </summary>
        private static void OnDisableCloseButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Window w = d as Window;
            if (w == null)
                return;

            EventHandler initialized = null;
            initialized = delegate
                {
                    if (GetDisableCloseButton(w))
                        Win32.DisableCloseButton(w);
                    else
                        Win32.EnableCloseButton(w);
                };
            if (GetWindowHandle(w) == IntPtr.Zero)
                w.SourceInitialized += initialized;
            else
                initialized(w, EventArgs.Empty);
        }

        #region MinimizeCommand

        /// <summary>
        /// Created in InitializeCommands; the setters are private, so the commands are assigned
        /// only there.
        /// </summary>
        public static ICommand MinimizeCommand { get; private set; }

        #endregion

        #region MaximizeCommand

        public static ICommand MaximizeCommand { get; private set; }

        #endregion

        #region CloseCommand

        public static ICommand CloseCommand { get; private set; }

        #endregion

        /// <summary>
        /// Each command is bound at class level to Window, so any element inside a window can
        /// invoke it without a per-window CommandBinding, and the handlers receive the window as
        /// sender.
        /// </summary>
        private static void InitializeCommands()
        {
            MinimizeCommand = new RoutedCommand("MinimizeCommand", typeof(Window));
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(MinimizeCommand, OnExecuteMinimizeCommand, OnCanExecuteMinimizeCommand));

            MaximizeCommand = new RoutedCommand("MaximizeCommand", typeof(Window));
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(MaximizeCommand, OnExecuteMaximizeCommand, OnCanExecuteMaximizeCommand));

            CloseCommand = new RoutedCommand("CloseCommand", typeof(Window));
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(CloseCommand, OnExecuteCloseCommand, OnCanExecuteCloseCommand));

        }

        #region CommandsImplementation

        /// <summary>
        /// CanExecute starts false and becomes true only for a Window whose DisableMinimizeButton
        /// is not set; the maximize and close handlers below follow the same rule with their own
        /// flags.
        /// </summary>
        private static void OnCanExecuteMinimizeCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            Window w = sender as Window;
            if (w == null)
                return;

            if (GetDisableMinimizeButton(w))
                return;

            e.CanExecute = true;
        }

        private static void OnExecuteMinimizeCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Window w = sender as Window;
            if (w == null)
                return;

            // Sets ResizeMode to CanResize before minimizing, overwriting whatever resize mode the
            // window had.
            w.ResizeMode = ResizeMode.CanResize;
            w.WindowState = WindowState.Minimized;
        }

        private static void OnCanExecuteMaximizeCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            Window w = sender as Window;
            if (w == null)
                return;

            if (GetDisableMaximizeButton(w))
                return;

            e.CanExecute = true;
        }

        /// <summary>
        /// Toggles between Normal and Maximized; a minimized window is left as it is.
        /// </summary>
        private static void OnExecuteMaximizeCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Window w = sender as Window;
            if (w == null)
                return;

            if (w.WindowState == WindowState.Maximized)
            {
                w.WindowState = WindowState.Normal;
                return;
            }

            if (w.WindowState == WindowState.Normal) 
            {
                w.WindowState = WindowState.Maximized;
            }
        }

        private static void OnCanExecuteCloseCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            Window w = sender as Window;
            if (w == null)
                return;

            if (GetDisableCloseButton(w))
                return;

            e.CanExecute = true;
        }

        /// <summary>
        /// Closes the window; its Closing handlers still run and can cancel the close.
        /// </summary>
        private static void OnExecuteCloseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Window w = sender as Window;
            if (w == null)
                return;

            w.Close();
        }

        #endregion

        /// <summary>
        /// Uses the attached style's interop helper when there is one and a new helper otherwise.
        /// Either way the handle is IntPtr.Zero until the HWND is created, which the Disable*
        /// callbacks use to decide whether to wait.
        /// </summary>
        private static IntPtr GetWindowHandle(Window window)
        {
            FrameworkWindowStyle style = GetFrameworkWindowStyle(window);
            if (style == null)
                return new WindowInteropHelper(window).Handle;

            return style.windowInteropHelper.Handle;
        }

        /// <summary>
        /// Entry point for the custom style. The callback makes sure the window has a
        /// FrameworkWindowStyle, and storing a new one fires OnFrameworkWindowStyleChanged, which
        /// attaches it and hooks the message procedure. In design mode it returns before copying
        /// the flag onto the instance.
        /// </summary>
        public static readonly DependencyProperty UseCustomWindowStyleProperty = DependencyProperty.RegisterAttached("UseCustomWindowStyle", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata(
            new PropertyChangedCallback((sender, args) =>
            {
                Window w = sender as Window;

                if (w == null) return;

                FrameworkWindowStyle style = GetFrameworkWindowStyle(w);
                if (style == null)
                    SetFrameworkWindowStyle(w, style = new FrameworkWindowStyle());

                if (style == null || DesignerProperties.GetIsInDesignMode(style))
                    return;

                style.UseCustomWindowStyle = GetUseCustomWindowStyle(w);
            })));

        public static bool GetUseCustomWindowStyle(Window w)
        {
            return (bool)w.GetValue(UseCustomWindowStyleProperty);
        }

        public static void SetUseCustomWindowStyle(Window w, bool value)
        {
            w.SetValue(UseCustomWindowStyleProperty, value);
        }

        private bool UseCustomWindowStyle { get; set; }
    }
}
