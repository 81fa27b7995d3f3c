/*
 * Adds window-chrome behaviour to WPF windows through attached properties. Setting
 * UseCustomWindowStyle creates a FrameworkWindowStyle instance and stores it on the window through
 * a private read-only attached property; that instance then hooks the window's message procedure
 * once its HWND exists. IsCaption and FrameElement let any element act as a title bar or resize
 * frame by sending non-client mouse messages to the window. The Disable* properties switch the
 * icon and system buttons through Win32 helpers, deferring the call until SourceInitialized when
 * no handle exists yet. The Minimize, Maximize and Close routed commands are bound class-wide on
 * Window from the static constructor, and their CanExecute checks the Disable* properties.
 */
using GALVETIX.Swift.WpfControls.Interop;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using d = System.ComponentModel.DesignerProperties;

namespace GALVETIX.Swift.WpfControls
{
	public class FrameworkWindowStyle : Freezable
	{
		#region private attached properties

		/// <summary>
		/// Read-only attached property, so only the private SetFrameworkWindowStyle can assign it;
		/// its change callback attaches the new instance and detaches the old one.
		/// </summary>
		static readonly DependencyPropertyKey FrameworkWindowStylePropertyKey =
		  DependencyProperty.RegisterAttachedReadOnly("FrameworkWindowStyle", typeof(FrameworkWindowStyle),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnFrameworkWindowStyleChanged));

		public static readonly DependencyProperty FrameworkWindowStyleProperty =
		  FrameworkWindowStylePropertyKey.DependencyProperty;

		public static FrameworkWindowStyle GetFrameworkWindowStyle(Window window)
		{
			return (FrameworkWindowStyle)window.GetValue(FrameworkWindowStyleProperty);
		}

		static void SetFrameworkWindowStyle(Window window, FrameworkWindowStyle extender)
		{
			window.SetValue(FrameworkWindowStylePropertyKey, extender);
		}

		static void OnFrameworkWindowStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var window = d as Window;
			// Does nothing in the designer, on non-Window objects, or when the same instance is
			// set again; otherwise the old instance detaches before the new one attaches.
			if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(d) || window == null || e.OldValue == e.NewValue)
				return;

			var extenderNew = e.NewValue as FrameworkWindowStyle;
			var extenderOld = e.OldValue as FrameworkWindowStyle;
			if (extenderOld != null)
				extenderOld.DettachFromWindow(window, extenderNew == null);
			if (extenderNew != null)
				extenderNew.AttachToWindow(window);
		}
		#endregion

		/// <summary>
		/// Window this instance is attached to; DettachFromWindow compares against it, and
		/// isFullScreen reads its Tag.
		/// </summary>
		Window window;
		/// <summary>
		/// Created in AttachToWindow; GetWindowHandle reads its Handle for windows that carry an
		/// attached instance.
		/// </summary>
		WindowInteropHelper windowInteropHelper;

		void AttachToWindow(Window window)
		{
			this.window = window;
			windowInteropHelper = new WindowInteropHelper(window);
			// Before the HWND exists there is nothing to hook, so hooking waits for
			// SourceInitialized; if the handle already exists, the hook is added at once.
			if (windowInteropHelper.Handle == IntPtr.Zero)
				window.SourceInitialized += Window_SourceInitialized;
			else
				Window_SourceInitialized(window, EventArgs.Empty);

			window.StateChanged += window_StateChanged;
		}

		void DettachFromWindow(Window window, bool restoreState)
		{
			// Ignores a detach request for a different window, then removes both event
			// subscriptions made by AttachToWindow.
			if (this.window != window)
				return;

			window.StateChanged -= window_StateChanged;
			window.SourceInitialized -= Window_SourceInitialized;
		}

		void window_StateChanged(object sender, EventArgs e)
		{
		}

		private bool isFullScreen
		{
			get
			{
				if (window == null)
					return false;
				if (window.Tag == null)
					return false;
				// A window counts as full screen only when its Tag's string form is exactly
				// "IsFullScreen".
				if (window.Tag.ToString() == "IsFullScreen")
					return true;
				return false;
			}
		}

		IntPtr WindowProc(IntPtr hwnd, Int32 msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
		{
			// For message 0x24, Win32.WmGetMinMaxInfo adjusts the data at lParam unless the window
			// is tagged full screen. The hook never sets handled and returns zero, so normal
			// processing of every message continues.
			if (msg == 0x24 && !isFullScreen)
				Win32.WmGetMinMaxInfo(hwnd, lParam);

			return IntPtr.Zero;
		}

		private void Window_SourceInitialized(object sender, EventArgs e)
		{
			// Builds its own helper from the stored window rather than using the event sender, and
			// adds WindowProc as a hook on that HWND source.
			WindowInteropHelper helper = new WindowInteropHelper(window);
			HwndSource hwndSource = HwndSource.FromHwnd(helper.Handle);
			hwndSource.AddHook(WindowProc);
		}

		#region caption attached properties

		/// <summary>
		/// Marks an element as a caption area: pressing it drags the window, and a double-click
		/// sends a caption double-click.
		/// </summary>
		public static readonly DependencyProperty IsCaptionProperty =
		  DependencyProperty.RegisterAttached("IsCaption", typeof(bool),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnIsCaptionChanged));

		/// <summary>
		/// Private per-element record of the left-button state seen when the mouse entered, used to
		/// ignore releases from a press that began outside the element.
		/// </summary>
		static readonly DependencyProperty MouseStateOnEnterProperty =
		  DependencyProperty.RegisterAttached("MouseStateOnEnter", typeof(MouseButtonState),
			typeof(FrameworkWindowStyle));

		public static bool GetIsCaption(DependencyObject d)
		{
			return (bool)d.GetValue(IsCaptionProperty);
		}

		public static void SetIsCaption(DependencyObject d, bool value)
		{
			d.SetValue(IsCaptionProperty, value);
		}

		static MouseButtonState GetMouseStateOnEnter(UIElement element)
		{
			return (MouseButtonState)element.GetValue(MouseStateOnEnterProperty);
		}

		static void SetMouseStateOnEnter(UIElement element, MouseButtonState state)
		{
			element.SetValue(MouseStateOnEnterProperty, state);
		}

		static void OnIsCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var element = d as UIElement;
			if (element == null)
			{
				return;
			}

			// The change callback runs only when the value actually changes, so each false-to-true
			// change subscribes the three handlers once and true-to-false removes them.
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

		static void element_MouseEnter(object sender, MouseEventArgs e)
		{
			SetMouseStateOnEnter(sender as UIElement, e.LeftButton);
		}

		static void element_MouseUp(object sender, MouseButtonEventArgs e)
		{
			// Continues only for a left-button release whose ClickCount is 2.
			if (e.ChangedButton != MouseButton.Left || e.ClickCount != 2)
				return;
			// A double-click release counts only if the button was up when the mouse entered, so a
			// press dragged in from elsewhere is ignored.
			if (GetMouseStateOnEnter(sender as UIElement) == MouseButtonState.Pressed)
				return;

			Window window = Window.GetWindow(sender as DependencyObject);
			if (window == null || GetDisableMaximizeButton(window))
				return;

			e.Handled = true;
			SetMouseStateOnEnter(sender as UIElement, MouseButtonState.Released);
			// Resets the recorded state, then sends WM_NCLBUTTONDBLCLK with HTCAPTION, which
			// Windows treats as a double-click on the title bar. Nothing is sent when
			// DisableMaximizeButton is set.
			Win32.SendMessage(GetWindowHandle(window), Win32.WM_NCLBUTTONDBLCLK, new IntPtr(Win32.HTCAPTION), IntPtr.Zero);
		}

		static void element_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Double-clicks are left to element_MouseUp; a single left press sends
			// WM_NCLBUTTONDOWN with HTCAPTION so the system starts moving the window.
			if (e.ChangedButton != MouseButton.Left || e.ClickCount == 2)
				return;

			Window window = Window.GetWindow(sender as DependencyObject);
			if (window == null)
				return;

			e.Handled = true;
			Win32.SendMessage(GetWindowHandle(window), Win32.WM_NCLBUTTONDOWN, new IntPtr(Win32.HTCAPTION), IntPtr.Zero);
		}
		#endregion

		#region non-client area attached properties
		/// <summary>
		/// Lets an element act as part of the window frame; its FrameElement value, cast to int, is
		/// sent as the hit-test code.
		/// </summary>
		public static readonly DependencyProperty FrameElementProperty =
		  DependencyProperty.RegisterAttached("FrameElement", typeof(FrameElement),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnFrameElementChanged));

		public static FrameElement GetFrameElement(DependencyObject d)
		{
			return (FrameElement)d.GetValue(FrameElementProperty);
		}

		public static void SetFrameElement(DependencyObject d, FrameElement value)
		{
			d.SetValue(FrameElementProperty, value);
		}

		static void OnFrameElementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var element = d as UIElement;
			if (element == null)
			{
				return;
			}

			// None removes the handler. Any other value adds it, once per change, because the
			// callback fires only on real changes.
			if (GetFrameElement(d) == FrameElement.None)
			{
				element.MouseDown -= frame_MouseDown;
				return;
			}
			element.MouseDown += frame_MouseDown;
		}

		static void frame_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ChangedButton != MouseButton.Left)
				return;
			Window window = Window.GetWindow(sender as DependencyObject);
			// Frame messages are sent only while the window is in the Normal state, not while it
			// is maximized or minimized.
			if (window == null || window.WindowState != WindowState.Normal)
				return;

			e.Handled = true;
			// A double-click sends WM_NCLBUTTONDBLCLK and a single press sends WM_NCLBUTTONDOWN,
			// both with the element's frame code.
			Win32.SendMessage(GetWindowHandle(window), e.ClickCount == 2 ? Win32.WM_NCLBUTTONDBLCLK : Win32.WM_NCLBUTTONDOWN, new IntPtr((int)GetFrameElement(sender as DependencyObject)), IntPtr.Zero);
		}
		#endregion

		#region disable attached properties
		/// <summary>
		/// Window-level switches for the icon and the minimize, maximize and close buttons; each
		/// change callback calls the matching Win32 enable or disable helper.
		/// </summary>
		public static readonly DependencyProperty DisableIconProperty =
		  DependencyProperty.RegisterAttached("DisableIcon", typeof(bool),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnDisableIconChanged));

		public static readonly DependencyProperty DisableMinimizeButtonProperty =
		  DependencyProperty.RegisterAttached("DisableMinimizeButton", typeof(bool),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnDisableMinimizeButtonChanged));

		public static readonly DependencyProperty DisableMaximizeButtonProperty =
		  DependencyProperty.RegisterAttached("DisableMaximizeButton", typeof(bool),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnDisableMaximizeButtonChanged));

		public static readonly DependencyProperty DisableCloseButtonProperty =
		  DependencyProperty.RegisterAttached("DisableCloseButton", typeof(bool),
			typeof(FrameworkWindowStyle), new PropertyMetadata(OnDisableCloseButtonChanged));

		public static bool GetDisableIcon(Window w)
		{
			return (bool)w.GetValue(DisableIconProperty);
		}

		public static void SetDisableIcon(Window w, bool value)
		{
			w.SetValue(DisableIconProperty, value);
		}

		public static bool GetDisableMinimizeButton(Window w)
		{
			return (bool)w.GetValue(DisableMinimizeButtonProperty);
		}

		public static void SetDisableMinimizeButton(Window w, bool value)
		{
			w.SetValue(DisableMinimizeButtonProperty, value);
		}

		public static bool GetDisableMaximizeButton(Window w)
		{
			return (bool)w.GetValue(DisableMaximizeButtonProperty);
		}

		public static void SetDisableMaximizeButton(Window w, bool value)
		{
			w.SetValue(DisableMaximizeButtonProperty, value);
		}

		public static bool GetDisableCloseButton(Window w)
		{
			return (bool)w.GetValue(DisableCloseButtonProperty);
		}

		public static void SetDisableCloseButton(Window w, bool value)
		{
			w.SetValue(DisableCloseButtonProperty, value);
		}

		static void OnDisableIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var w = d as Window;
			if (w == null)
				return;

			EventHandler initialized = null;
			// The lambda reads the property's current value when it runs, not the value at change
			// time, so a deferred call applies whatever is set by SourceInitialized.
			initialized = (object sender, EventArgs args) =>
			{
				if (GetDisableIcon(w))
					Win32.DisableWindowIcon(w);
				else
					Win32.EnableWindowIcon(w);
			};
			// A zero handle means the HWND does not exist yet, so the call waits for
			// SourceInitialized; otherwise it runs at once.
			if (GetWindowHandle(w) == IntPtr.Zero)
				w.SourceInitialized += initialized;
			else
				initialized(w, EventArgs.Empty);
		}

		static void OnDisableMinimizeButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Window w = d as Window;
			if (w == null)
				return;

			EventHandler initialized = null;
			initialized = (object sender, EventArgs args) =>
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

		static void OnDisableMaximizeButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Window w = d as Window;
			if (w == null)
				return;

			// Declared as null first so the lambda can refer to itself when it unsubscribes.
			EventHandler initialized = null;
			initialized = (object sender, EventArgs args) =>
			{
				if (GetDisableMaximizeButton(w))
					Win32.DisableMaximize(w);
				else
					Win32.EnableMaximize(w);
				// Removes itself after running, so this deferred handler runs once; the icon,
				// minimize and close handlers stay subscribed.
				w.SourceInitialized -= initialized;
			};
			if (GetWindowHandle(w) == IntPtr.Zero)
				w.SourceInitialized += initialized;
			else
				initialized(w, EventArgs.Empty);
		}

		static void OnDisableCloseButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Window w = d as Window;
			if (w == null)
				return;

			EventHandler initialized = null;
			initialized = (object sender, EventArgs args) =>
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
		#endregion

		#region Commands

		/// <summary>
		/// Set once by InitializeCommands from the static constructor.
		/// </summary>
		public static ICommand MinimizeCommand { get; private set; }
		public static ICommand MaximizeCommand { get; private set; }
		public static ICommand CloseCommand { get; private set; }

		static void InitializeCommands()
		{
			MinimizeCommand = new RoutedCommand("MinimizeCommand", typeof(Window));
			// A class command binding on Window makes every window handle these commands without
			// bindings of its own.
			CommandManager.RegisterClassCommandBinding(
			  typeof(Window), new CommandBinding(MinimizeCommand, OnExecuteMinimizeCommand, OnCanExecuteMinimizeCommand));

			MaximizeCommand = new RoutedCommand("MaximizeCommand", typeof(Window));
			CommandManager.RegisterClassCommandBinding(
			  typeof(Window), new CommandBinding(MaximizeCommand, OnExecuteMaximizeCommand, OnCanExecuteMaximizeCommand));

			CloseCommand = new RoutedCommand("CloseCommand", typeof(Window));
			CommandManager.RegisterClassCommandBinding(
			  typeof(Window), new CommandBinding(CloseCommand, OnExecuteCloseCommand, OnCanExecuteCloseCommand));
		}

		static void OnCanExecuteMinimizeCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			// Starts from false, so the command is enabled only for a Window whose
			// DisableMinimizeButton is not set.
			e.CanExecute = false;
			Window window = sender as Window;
			if (window == null || GetDisableMinimizeButton(window))
				return;
			e.CanExecute = true;
		}

		static void OnExecuteMinimizeCommand(object sender, ExecutedRoutedEventArgs e)
		{
			Window window = sender as Window;
			if (window == null)
				return;

			// Sets ResizeMode to CanResize before changing the window state to Minimized.
			window.ResizeMode = ResizeMode.CanResize;
			window.WindowState = WindowState.Minimized;
		}

		static void OnCanExecuteMaximizeCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = false;
			Window window = sender as Window;
			if (window == null || GetDisableMaximizeButton(window))
				return;
			e.CanExecute = true;
		}

		static void OnExecuteMaximizeCommand(object sender, ExecutedRoutedEventArgs e)
		{
			Window window = sender as Window;
			if (window == null)
				return;

			// Toggles between Maximized and Normal; a minimized window is left unchanged.
			if (window.WindowState == WindowState.Maximized)
				window.WindowState = WindowState.Normal;
			else if (window.WindowState == WindowState.Normal)
				window.WindowState = WindowState.Maximized;
		}

		static void OnCanExecuteCloseCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = false;
			Window window = sender as Window;
			// Close is disabled for non-Window senders and for windows with DisableCloseButton
			// set.
			if (window == null || GetDisableCloseButton(window))
				return;
			e.CanExecute = true;
		}

		static void OnExecuteCloseCommand(object sender, ExecutedRoutedEventArgs e)
		{
			Window window = sender as Window;
			if (window == null)
				return;
			window.Close();
		}

		#endregion
		static IntPtr GetWindowHandle(Window window)
		{
			// Uses the attached instance's helper when one exists, otherwise a new helper. Either
			// way the handle is zero until the HWND is created, and the Disable* callbacks rely on
			// that.
			FrameworkWindowStyle extender = GetFrameworkWindowStyle(window);
			if (extender == null)
				return new WindowInteropHelper(window).Handle;
			return extender.windowInteropHelper.Handle;
		}

		static FrameworkWindowStyle()
		{
			// Runs once before the type is first used, so the commands and their class bindings
			// exist before any window can invoke them.
			InitializeCommands();
		}

		#region class
		protected override Freezable CreateInstanceCore()
		{
			// Freezable requires this factory for creating new instances, for example when
			// cloning.
			return new FrameworkWindowStyle();
		}
		/// <summary>
		/// Copy of the window's UseCustomWindowStyle value, set by that property's change callback.
		/// </summary>
		bool UseCustomWindowStyle { get; set; }
		#endregion

		#region WindowStyle
		/// <summary>
		/// 使用内置的WindowStyle属性
		/// </summary>
		public static readonly DependencyProperty UseCustomWindowStyleProperty =
		  DependencyProperty.RegisterAttached("UseCustomWindowStyle", typeof(bool), typeof(FrameworkWindowStyle), new PropertyMetadata((sender, args) =>
		  {
			  Window w = sender as Window;
			  if (w == null)
				  return;
			  // On the first change, creates and stores an instance, which runs
			  // OnFrameworkWindowStyleChanged and attaches it to the window; in the designer it
			  // stops before copying the flag.
			  FrameworkWindowStyle fs = GetFrameworkWindowStyle(w);
			  if (fs == null)
				  SetFrameworkWindowStyle(w, fs = new FrameworkWindowStyle());
			  if (fs == null || d.GetIsInDesignMode(fs))
				  return;
			  fs.UseCustomWindowStyle = GetUseCustomWindowStyle(w);
		  }));

		/// <summary>
		///  获取是否使用自动义的WindowStyle窗体
		/// </summary>
		public static bool GetUseCustomWindowStyle(Window w)
		{
			return (bool)w.GetValue(UseCustomWindowStyleProperty);
		}
		/// <summary>
		/// 设置是否使用自定义窗体
		/// </summary>
		public static void SetUseCustomWindowStyle(Window w, bool value)
		{
			w.SetValue(UseCustomWindowStyleProperty, value);
		}
		#endregion
	}
}
