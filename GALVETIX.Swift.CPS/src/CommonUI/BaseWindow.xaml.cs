/*
 * A WPF base window that supplies its own caption commands, button-visibility flags and title
 * properties, and binds its XAML to itself by being its own DataContext. Maximize is emulated by
 * sizing the window to the current screen's working area while WindowState stays Normal. Each size
 * or location change saves the last normal bounds and recomputes which of the maximize and
 * normalize buttons shows. Maximize and restore clear m_allowStoreLocation while they move the
 * window, so the events they trigger cannot overwrite the saved bounds. On load it settles icon,
 * title, sizing, centering over ParentWindow and minimum size from the hosted CustomControl, which
 * can also veto closing.
 */
using System;
using System.Windows.Input;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.WpfComands;
using System.Drawing;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;

namespace GALVETIX.Swift.CPS.CommonUI
{
	/// <summary>
	/// Interaction logic for BaseWindow.xaml
	/// </summary>
	public partial class BaseWindow : Window, INotifyPropertyChanged
	{
		/// <summary>
		/// These two flags are outputs: calcMaximizeNormalizeVisibility rewrites them on every size
		/// or location change, so a value set from outside lasts only until the next move.
		/// </summary>
		public static readonly DependencyProperty NormalizeWindowBtnVisibleProperty = DependencyProperty.Register("NormalizeWindowBtnVisible", typeof(bool), typeof(BaseWindow));
		public static readonly DependencyProperty MaximizeBtnVisibleProperty = DependencyProperty.Register("MaximizeBtnVisible", typeof(bool), typeof(BaseWindow));
		/// <summary>
		/// The hosted content. Loading copies its MinWidth and MinHeight onto the window, and
		/// closing asks it through IWindowClosing whether the window may close.
		/// </summary>
		public static readonly DependencyProperty CustomControlProperty = DependencyProperty.Register("CustomControl", typeof(Control), typeof(BaseWindow));

		#region ShowIcon
		public static readonly DependencyProperty ShowIconProperty = DependencyProperty.Register("ShowIcon", typeof(bool), typeof(BaseWindow));
		#endregion

		#region CustomTitle
		public static readonly DependencyProperty CustomTitleProperty = DependencyProperty.Register("CustomTitle", typeof(string), typeof(BaseWindow));
		#endregion

		#region AllowMaximize
		public static readonly DependencyProperty AllowMaximizeProperty = DependencyProperty.Register("AllowMaximize", typeof(bool), typeof(BaseWindow));
		#endregion
		
		#region AllowMinimize
		public static readonly DependencyProperty AllowMinimizeProperty = DependencyProperty.Register("AllowMinimize", typeof(bool), typeof(BaseWindow));
		#endregion
		
		#region AllowResize
		public static readonly DependencyProperty AllowResizeProperty = DependencyProperty.Register("AllowResize", typeof(bool), typeof(BaseWindow));
		#endregion
		
		#region ShowCloseCrossBtn
		public static readonly DependencyProperty ShowCloseCrossBtnProperty = DependencyProperty.Register("ShowCloseCrossBtn", typeof(bool), typeof(BaseWindow));
		#endregion

		#region ProductNameTitle
		public static readonly DependencyProperty ProductNameTitleProperty = DependencyProperty.Register("ProductNameTitle", typeof(string), typeof(BaseWindow));
		#endregion

		/// <summary>
		/// Bounds restored by normalizeMethod. Width and height start at 600 by 400 and left and
		/// top at 0, and these are used if a restore happens before any normal-state event has
		/// stored real values.
		/// </summary>
		private double m_normalWindowWidth = 600;
		private double m_normalWindowHeight = 400;
		private double m_normalWindowLeft;
		private double m_normalWindowTop;
		private Window m_parentWindow;
		/// <summary>
		/// Each assignment to Left, Top, Width or Height raises a location or size event. Partway
		/// through a maximize the window still counts as normal, so without this guard a
		/// half-maximized rectangle would be saved as the restore target.
		/// </summary>
		private bool m_allowStoreLocation = true;

		public BaseWindow()
		{
			// defaults
			ShowIcon = true;
			// Defaults are assigned before InitializeComponent, so values that XAML assigns
			// afterwards replace them.
			AllowMaximize = true;
			AllowMinimize = true;			
			AllowResize = true;
			ShowCloseCrossBtn = true;

			CustomTitle = String.Empty;
			ProductNameTitle = Properties.Resources.txtSoftwareProductName;

			CloseCommand = new SimpleCommand(closeMethod);
			MinimizeCommand = new SimpleCommand(minimizeMethod);
			MaximizeCommand = new SimpleCommand(maximizeMethod);
			NormalizeCommand = new SimpleCommand(normalizeMethod);

			// Setting DataContext before InitializeComponent lets XAML bindings resolve against
			// this window's properties from the start.
			DataContext = this;
			InitializeComponent();

			SizeChanged += Window_SizeChanged;
			LocationChanged += Window_LocationChanged;
			Loaded += BaseWindow_Loaded;
			Activated += Window_Activated;
		}

		public ICommand CloseCommand { get; private set; }
		public ICommand MinimizeCommand { get; private set; }
		public ICommand MaximizeCommand { get; private set; }
		public ICommand NormalizeCommand { get; private set; }

		#region Window Events

		private void Window_LocationChanged(object sender, EventArgs e)
		{
			storeWindowLocation();
			calcMaximizeNormalizeVisibility();
		}

		private void Window_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
		{
			storeWindowLocation();
			calcMaximizeNormalizeVisibility();
		}

		private void button_Click(object sender, RoutedEventArgs e)
		{			
			// Ends the whole process with exit code 0, not just this window, and OnClosing is not
			// consulted.
			Environment.Exit(0);
		}

		private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// handle double click
			if (e.ClickCount == 2)
			{
				// A double-click toggles between the emulated maximize and the saved normal
				// bounds. A single press drags the window, which DragMove allows because the left
				// button is down inside this handler.
				if(WindowIsNormal)
					this.maximizeMethod();
				else
					this.normalizeMethod();
			}
			// drag
			else
				DragMove();
		}

		private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// make sure this is called only once
			if (Extensions.GetStartDate(this) == DateTime.MinValue)
				Extensions.SetStartDate(this, DateTime.Now);
										
			// if window icon is not set, we replace icon with default application icon
			// (the default icon is the main window's; WpfControls' icon resources are internal to it)
			if (Icon == null && Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow != this)
				Icon = Application.Current.MainWindow.Icon;

			// With ShowIcon false the icon control gets null, but the window's Icon itself stays
			// set.
			iconControl.ImageObj = this.ShowIcon ? Icon : null;

			if (!String.IsNullOrEmpty(CustomTitle))
				Title = CustomTitle;

			// Raised explicitly so that subscribers to this class's PropertyChanged event see the
			// title chosen above.
			onPropertyChanged("Title");

			// unbind window size and its content
			if (SizeToContent == SizeToContent.WidthAndHeight)
			{				
				// Invoking an empty delegate at Background priority first runs queued work of
				// higher priority, such as layout. The size measured from the content is therefore
				// in place before Manual mode keeps it, and the content is then stretched to
				// follow later resizes.
				Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate { }));
				this.SizeToContent = SizeToContent.Manual;
				
				if (CustomControl != null)
				{
					CustomControl.HorizontalAlignment = HorizontalAlignment.Stretch;
					CustomControl.VerticalAlignment = VerticalAlignment.Stretch;
					CustomControl.Width = double.NaN;
					CustomControl.Height = double.NaN;
				}
			}
			
			// The same flush is repeated so that centering over ParentWindow uses the laid-out
			// size.
			Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate { }));
			this.SetLocationToCenterParentWindow(ParentWindow);

			// fix window height
			if (CustomControl != null && !double.IsNaN(CustomControl.MinHeight) && !double.IsInfinity(CustomControl.MinHeight) && CustomControl.MinHeight > 1)
				this.MinHeight = CustomControl.MinHeight + this.VerticalBorderSize;

			// fix window width
			if (CustomControl != null && !double.IsNaN(CustomControl.MinWidth) && !double.IsInfinity(CustomControl.MinWidth) && CustomControl.MinWidth > 1)
				this.MinWidth = CustomControl.MinWidth + this.HorizontalBorderSize;
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			// Check and resolve modal window problem, when new modal window is actived, but still another window is displayed above parent
			WpfHelper.ActivateLastModalWindow();
		}
		#endregion

		#region Properties

		public bool NormalizeWindowBtnVisible
		{
			// Every wrapper below calls SetValue and then raises PropertyChanged. A change made
			// through SetValue directly, for example by a binding, raises no PropertyChanged
			// event.
			get { return (bool)GetValue(NormalizeWindowBtnVisibleProperty); }
			set 
			{ 
				SetValue(NormalizeWindowBtnVisibleProperty, value);
				onPropertyChanged("NormalizeWindowBtnVisible");
			}
		}

		public bool MaximizeBtnVisible
		{
			get { return (bool)GetValue(MaximizeBtnVisibleProperty); }
			set 
			{ 
				SetValue(MaximizeBtnVisibleProperty, value);
				onPropertyChanged("MaximizeBtnVisible");
			}
		}

		public Control CustomControl
		{
			get { return (Control)GetValue(CustomControlProperty); }
			set 
			{ 
				SetValue(CustomControlProperty, value);
				onPropertyChanged("CustomControl");
			}
		}


		public bool ShowIcon
		{
			get { return (bool)GetValue(ShowIconProperty); }
			set 
			{ 
				SetValue(ShowIconProperty, value);
				onPropertyChanged("ShowIcon");
			}
		}		

		public string CustomTitle
		{
			get { return (string)GetValue(CustomTitleProperty); }
			set 
			{ 
				SetValue(CustomTitleProperty, value);
				onPropertyChanged("CustomTitle");
			}
		}
		
		public bool AllowMaximize
		{
			get { return (bool)GetValue(AllowMaximizeProperty); }
			set 
			{ 
				SetValue(AllowMaximizeProperty, value);
				onPropertyChanged("AllowMaximize");
			}
		}
		
		public bool AllowMinimize
		{
			get { return (bool)GetValue(AllowMinimizeProperty); }
			set
			{
				SetValue(AllowMinimizeProperty, value);
				onPropertyChanged("AllowMinimize");
			}
		}

		public bool AllowResize
		{
			get { return (bool)GetValue(AllowResizeProperty); }
			set
			{
				SetValue(AllowResizeProperty, value);
				onPropertyChanged("AllowResize");
			}
		}

		public bool ShowCloseCrossBtn
		{
			get { return (bool)GetValue(ShowCloseCrossBtnProperty); }
			set
			{
				SetValue(ShowCloseCrossBtnProperty, value);
				onPropertyChanged("ShowCloseCrossBtn");
			}
		}

		public string ProductNameTitle
		{
			get { return (string)GetValue(ProductNameTitleProperty); }
			set
			{
				SetValue(ProductNameTitleProperty, value);
				onPropertyChanged("ProductNameTitle");
			}
		}

		public bool WindowIsMaximized
		{
			get
			{
				bool result = false;
				try
				{
					// The property is true for a real Maximized state, or when all four bounds
					// match the current screen's working area within 0.3 units, which is how
					// maximizeMethod leaves the window. Any exception makes the result false.
					if (WindowState == System.Windows.WindowState.Maximized)
						result = true;
					else
					{
						IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
						var currentScreen = System.Windows.Forms.Screen.FromHandle(windowHandle);

						System.Windows.Rect workingArea = getWorkingAreaInDips(currentScreen);

						result = isEqualDouble(Left, workingArea.Left) &&
								isEqualDouble(Top, workingArea.Top) &&
								isEqualDouble(Width, workingArea.Width) &&
								isEqualDouble(Height, workingArea.Height);
					}
				}
				catch 
				{ }

				return result;
			}
		}

		public bool WindowIsNormal
		{
			get
			{
				// False when minimized, maximized or emulated-maximized.
				return WindowState == System.Windows.WindowState.Normal && !WindowIsMaximized;
			}
		}

		public Window ParentWindow
		{
			get { return m_parentWindow; }
			set { m_parentWindow = value; }
		}

		public double HorizontalBorderSize
		{
			// Sums the three left and three right grid column widths. GridLength.Value is the raw
			// number, so a star or Auto column adds that number rather than its rendered width.
			get { return colLeft1.Width.Value + colLeft2.Width.Value + colLeft3.Width.Value + colRight1.Width.Value + colRight2.Width.Value + colRight3.Width.Value; }
		}

		public double VerticalBorderSize
		{
			get { return rowTop1.Height.Value + rowTop2.Height.Value + rowTop3.Height.Value + rowBottom1.Height.Value + rowBottom2.Height.Value + rowBottom3.Height.Value; }
		}
		
		#endregion

		#region private methods

		private static bool isEqualDouble(double value1, double value2)
		{
			// The comparisons are strict: 100.2 against 100 counts as equal, while 100.3 against
			// 100 does not.
			double epsilon = 0.3;

			return value1 > (value2 - epsilon) && value1 < (value2 + epsilon);
		}

		/// <summary>
		/// Converts the screen's working area from physical pixels to device-independent units.
		/// </summary>
		private System.Windows.Rect getWorkingAreaInDips(System.Windows.Forms.Screen screen)
		{
			System.Drawing.Rectangle area = screen.WorkingArea;
			PresentationSource source = PresentationSource.FromVisual(this);
			// Without a presentation source, raw pixels are returned unconverted.
			if (source == null || source.CompositionTarget == null)
				return new System.Windows.Rect(area.Left, area.Top, area.Width, area.Height);

			// At 150% scaling the matrix divides by 1.5, so a working area of 2880 by 1560 pixels
			// becomes 1920 by 1040 units.
			System.Windows.Media.Matrix transform = source.CompositionTarget.TransformFromDevice;
			System.Windows.Point topLeft = transform.Transform(new System.Windows.Point(area.Left, area.Top));
			System.Windows.Point bottomRight = transform.Transform(new System.Windows.Point(area.Right, area.Bottom));
			return new System.Windows.Rect(topLeft, bottomRight);
		}

		private void closeMethod()
		{
			Close();
		}

		private void minimizeMethod()
		{
			WindowState = System.Windows.WindowState.Minimized;
		}

		private void maximizeMethod()
		{
			if (AllowMaximize)
			{
				// The state is forced to Normal first, and the current bounds are stored while
				// they still count as normal. Storing is then blocked while the window moves onto
				// the working area.
				WindowState = System.Windows.WindowState.Normal;

				storeWindowLocation();

				this.m_allowStoreLocation = false;
				
				try
				{
					IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
					var currentScreen = System.Windows.Forms.Screen.FromHandle(windowHandle);

					// Manual mode makes the Width and Height assigned below size the window
					// instead of its content.
					this.SizeToContent = SizeToContent.Manual;
					System.Windows.Rect workingArea = getWorkingAreaInDips(currentScreen);
					this.Left = workingArea.Left;
					this.Top = workingArea.Top;
					this.Width = workingArea.Width;
					this.Height = workingArea.Height;
				}
				finally
				{
					this.m_allowStoreLocation = true;
				}
			}
		}

		private void normalizeMethod()
		{
			// Also gated on AllowMaximize, so with maximize disallowed a double-click does nothing
			// in either direction.
			if (AllowMaximize)
			{
				WindowState = System.Windows.WindowState.Normal;
				this.SizeToContent = SizeToContent.Manual;
				restoreWindowLocation();
			}
		}

		private void storeWindowLocation()
		{
			// Only bounds in the normal state are kept, so emulated-maximized bounds never become
			// the restore target.
			if (this.WindowIsNormal && this.m_allowStoreLocation)
			{
				this.m_normalWindowLeft = this.Left;
				this.m_normalWindowTop = this.Top;
				this.m_normalWindowWidth = this.Width;
				this.m_normalWindowHeight = this.Height;
			}
		}

		private void restoreWindowLocation()
		{
			try
			{
				// Storing is suspended because each of the four assignments below raises events
				// while the window already counts as normal.
				this.m_allowStoreLocation = false;
				WindowState = System.Windows.WindowState.Normal;
				this.Left = this.m_normalWindowLeft;
				this.Top = this.m_normalWindowTop;

				this.Width = this.m_normalWindowWidth;
				this.Height = this.m_normalWindowHeight;
			}
			finally
			{
				this.m_allowStoreLocation = true;
			}
		}

		private void calcMaximizeNormalizeVisibility()
		{
			// When AllowMaximize is true exactly one of the two buttons shows; when it is false
			// both are hidden. ResizeMode is also reapplied here, so a change to AllowResize takes
			// effect on the next size or location change.
			this.MaximizeBtnVisible = WindowIsNormal && AllowMaximize;
			this.NormalizeWindowBtnVisible = !WindowIsNormal && AllowMaximize;
			this.ResizeMode = AllowResize ? ResizeMode.CanResize : ResizeMode.NoResize;
		}
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected void onPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		protected override void OnClosing(CancelEventArgs e)
		{
			var userControl = CustomControl as GALVETIX.Common.Interfaces.IWindowClosing;
			// A veto returns before base.OnClosing, so the window stays open and the Closing event
			// is not raised.
			if (userControl != null && !userControl.AllowClose())
			{
				e.Cancel = true;
				return;
			}

			base.OnClosing(e);
		}
	}
}
