/*
 * Implements an image-only button as a user control that switches between four visual states
 * (normal, mouse over, pressed, disabled) in response to mouse events on its canvas and to
 * IsEnabled changes. The mouse handlers drive ControlState, whose setter forces Disabled while the
 * control is disabled and raises PropertyChanged for bindings against the control, which is its
 * own DataContext. A left press followed by a left release over the canvas raises Click and
 * executes Command. With AllowHoldingMode on, a timer started on the press also repeats Command
 * while the button stays held. The ControlTemplate for each state is looked up by resource name
 * once the control is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.Controls
{
	/// <summary>
	/// Interaction logic for ButtonWithImageOnly.xaml
	/// </summary>
	[DefaultEvent("Click")]
	public partial class ButtonWithImageOnly : UserControl, INotifyPropertyChanged
	{
		#region Public constants
		/// <summary>
		/// Defaults to Normal. setStateMethod routes every change made through the property system,
		/// for example by a binding or style, back through the ControlState setter, so the disabled
		/// rule and the PropertyChanged notification apply to those changes too.
		/// </summary>
		public static readonly DependencyProperty ControlStateProperty = DependencyProperty.Register("ControlState",
																																																		typeof(ControlStateEnum),
																																																		typeof(ButtonWithImageOnly),
																																																		new UIPropertyMetadata(ControlStateEnum.Normal, setStateMethod));
		/// <summary>
		/// Resource keys of the ControlTemplates for each state, resolved by findControlTemplate in
		/// control_Loaded.
		/// </summary>
		public static readonly DependencyProperty ImageNameNormalProperty = DependencyProperty.Register("ImageNameNormal",
																																																		typeof(string),
																																																		typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty ImageNameOverProperty = DependencyProperty.Register("ImageNameOver",
																																																		typeof(string),
																																																		typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty ImageNamePressedProperty = DependencyProperty.Register("ImageNamePressed",
																																																		typeof(string),
																																																		typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty ImageNameDisabledProperty = DependencyProperty.Register("ImageNameDisabled",
																																																		typeof(string),
																																																		typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty PicturePercentProperty = DependencyProperty.Register("PicturePercent",
																																																	typeof(double),
																																																	typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command",
																																														typeof(ICommand),
																																														typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty NormalBrushProperty = DependencyProperty.Register("NormalBrush",
																																																typeof(Brush),
																																																typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty MouseBrushProperty = DependencyProperty.Register("MouseBrush",
																																																typeof(Brush),
																																																typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty PressedBrushProperty = DependencyProperty.Register("PressedBrush",
																																																typeof(Brush),
																																																typeof(ButtonWithImageOnly));
		public static readonly DependencyProperty DisabledBrushProperty = DependencyProperty.Register("DisabledBrush",
																																																typeof(Brush),
																																																typeof(ButtonWithImageOnly));
		/// <summary>
		/// Read by startTimer on each left press: when true, holding the button repeats Command
		/// (see timer_Tick).
		/// </summary>
		public static readonly DependencyProperty AllowHoldingModeProperty = DependencyProperty.Register("AllowHoldingMode",
																																																typeof(bool),
																																																typeof(ButtonWithImageOnly));
		#endregion
		#region Public events
		[Category("Behavior")]
		public event RoutedEventHandler Click;
		#endregion
		#region Private fields
		/// <summary>
		/// True from a left press on the canvas until the next button release. A release only
		/// counts as a click while this is set, and mouseEnter clears it after a long enough
		/// absence.
		/// </summary>
		private bool m_isMouseDown;
		/// <summary>
		/// Time the pointer last left the canvas, or DateTime.MaxValue while it is inside;
		/// mouseEnter and mouseMove reset it.
		/// </summary>
		private DateTime m_mouseOut = DateTime.MaxValue;
		/// <summary>
		/// Repeat timer for holding mode; null unless a press started it with AllowHoldingMode set.
		/// </summary>
		private DispatcherTimer m_timer;
		/// <summary>
		/// Time of the current left press, which timer_Tick measures from before repeating;
		/// MaxValue when no press is active.
		/// </summary>
		private DateTime m_pressedDateTime = DateTime.MaxValue;
		/// <summary>
		/// Re-entrancy guard for the ControlState setter: its own SetValue triggers setStateMethod,
		/// which calls the setter again, and this flag makes that nested call do nothing.
		/// </summary>
		private bool m_alreadyInMethod;
		#endregion
		#region Constructors
		public ButtonWithImageOnly()
		{
			AllowHoldingMode = false;

			PicturePercent = 100;
			// The brush properties are registered without a default and would be null, so each
			// starts as Transparent.
			NormalBrush = Brushes.Transparent;
			MouseBrush = Brushes.Transparent;
			PressedBrush = Brushes.Transparent;
			DisabledBrush = Brushes.Transparent;

			this.InitializeComponent();
			// Bindings in the control's XAML resolve against its own properties.
			this.DataContext = this;

			// Assigned after InitializeComponent so the first PropertyChanged is raised and
			// Disabled is applied if the control starts disabled.
			ControlState = ControlStateEnum.Normal;
			this.IsEnabledChanged += new DependencyPropertyChangedEventHandler(isEnabledChanged);
			this.canvas.MouseEnter += new MouseEventHandler(mouseEnter);
			this.canvas.MouseLeave += new MouseEventHandler(mouseLeave);
			this.canvas.MouseDown += new MouseButtonEventHandler(mouseDown);
			this.canvas.MouseUp += new MouseButtonEventHandler(mouseUp);
			this.canvas.MouseMove += new MouseEventHandler(mouseMove);
			// TryFindResource searches the element tree, which is complete only once the control
			// is loaded, and the image names set on the instance are in place by then.
			this.Loaded += new RoutedEventHandler(control_Loaded);
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Each state's content gets the ControlTemplate found under its image name. An empty name,
		/// a missing key or a resource of another type leaves that content's template as it is. The
		/// names are read only here, so changing them later takes effect only if Loaded fires
		/// again.
		/// </summary>
		private void control_Loaded(object sender, RoutedEventArgs e)
		{
			ControlTemplate template = null;
			// Normal state
			template = findControlTemplate(this.ImageNameNormal);
			if (template != null)
			{
				this.contentNormal.Template = template;
			}

			// Mouse state
			template = null;
			template = findControlTemplate(this.ImageNameOver);
			if (template != null)
			{
				this.contentMouse.Template = template;
			}

			// Pressed state
			template = null;
			template = findControlTemplate(this.ImageNamePressed);
			if (template != null)
			{
				this.contentPressed.Template = template;
			}

			// Disabled state
			template = null;
			template = findControlTemplate(this.ImageNameDisabled);
			if (template != null)
			{
				this.contentDisable.Template = template;
			}
		}
		/// <summary>
		/// Any movement over the canvas means the pointer is inside. Pressed is shown only while a
		/// press begun on this canvas is still held, so entering with the left button down after
		/// pressing elsewhere shows Mouse.
		/// </summary>
		private void mouseMove(object sender, MouseEventArgs e)
		{
			m_mouseOut = DateTime.MaxValue;

			if (IsEnabled == true)
			{
				if (m_isMouseDown == true && e.LeftButton == MouseButtonState.Pressed)
				{
					ControlState = ControlStateEnum.Pressed;
				}
				else
				{
					ControlState = ControlStateEnum.Mouse;
				}
			}
		}
		/// <summary>
		/// A click needs a press recorded by mouseDown and a left-button release, both while
		/// enabled. Click is raised before Command runs, and Command is executed with a null
		/// parameter. The finally block ends the press on any button release, click or not, and
		/// stops the holding timer, so a later release cannot fire a second click.
		/// </summary>
		private void mouseUp(object sender, MouseButtonEventArgs e)
		{
			try
			{
				if (IsEnabled == true && e.LeftButton == MouseButtonState.Released)
				{
					ControlState = ControlStateEnum.Mouse;

					if (IsEnabled == true)
					{
						if (m_isMouseDown == true)
						{
							if (Click != null)
							{
								Click.Invoke(this, new RoutedEventArgs());
							}
							if (Command != null)
							{
								Command.Execute(null);
							}
						}
					}
				}
			}
			finally
			{
				m_isMouseDown = false;
				stopTimer();
				m_pressedDateTime = DateTime.MaxValue;
			}
		}
		/// <summary>
		/// Only a left press while enabled starts a press. It shows Pressed, arms the click for
		/// mouseUp, starts the repeat timer in holding mode and records the time timer_Tick
		/// measures from.
		/// </summary>
		private void mouseDown(object sender, MouseButtonEventArgs e)
		{
			if (IsEnabled == true && e.LeftButton == MouseButtonState.Pressed)
			{
				ControlState = ControlStateEnum.Pressed;
				m_isMouseDown = true;
				startTimer();
				m_pressedDateTime = DateTime.Now;
			}
		}
		/// <summary>
		/// m_isMouseDown is kept, so a press can still become a click if the pointer comes back and
		/// is released over the canvas.
		/// </summary>
		private void mouseLeave(object sender, MouseEventArgs e)
		{
			m_mouseOut = DateTime.Now;
			if (IsEnabled == true)
			{
				ControlState = ControlStateEnum.Normal;
			}
		}
		private void mouseEnter(object sender, MouseEventArgs e)
		{
			// If TimeExpired reports that more than 2 seconds have passed since the pointer left,
			// a press begun before leaving is dropped, so releasing now will not click.
			if (Common.Helpers.DateHelper.TimeExpired(this.m_mouseOut, 2, Common.Helpers.DateInterval.Second) == true)
			{
				if (m_isMouseDown == true)
				{
					m_isMouseDown = false;
				}
			}

			m_mouseOut = DateTime.MaxValue;
			if (IsEnabled == true)
			{
				ControlState = ControlStateEnum.Mouse;
			}
		}
		/// <summary>
		/// Property-changed callback for ControlState that pushes the new value through the
		/// instance setter. When the setter itself caused the change, the guard flag makes this do
		/// nothing. Otherwise the setter re-applies the value, forcing Disabled while disabled, and
		/// raises PropertyChanged.
		/// </summary>
		private static void setStateMethod(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ButtonWithImageOnly control = o as ButtonWithImageOnly;
			if (control != null)
			{
				control.ControlState = (ControlStateEnum)e.NewValue;
			}
		}
		/// <summary>
		/// Enabling returns to Normal even if the pointer is over the canvas, until the next mouse
		/// event updates the state.
		/// </summary>
		private void isEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			ControlState = IsEnabled == true ? ControlStateEnum.Normal : ControlStateEnum.Disabled;
		}
		#endregion
		#region Public properties and events
		/// <summary>
		/// While IsEnabled is false, every assignment stores Disabled whatever value is passed.
		/// PropertyChanged is raised on each assignment that passes the guard, even when the value
		/// is unchanged.
		/// </summary>
		public ControlStateEnum ControlState
		{
			get
			{
				return (ControlStateEnum)this.GetValue(ButtonWithImageOnly.ControlStateProperty);
			}
			set
			{
				if (m_alreadyInMethod == false)
				{
					try
					{
						m_alreadyInMethod = true;

						if (IsEnabled == true)
						{
							this.SetValue(ButtonWithImageOnly.ControlStateProperty, value);
						}
						else
						{
							this.SetValue(ButtonWithImageOnly.ControlStateProperty, ControlStateEnum.Disabled);
						}
						onPropertyChanged("ControlState");
					}
					finally
					{
						m_alreadyInMethod = false;
					}
				}
			}
		}
		public string ImageNameNormal
		{
			get
			{
				return (string)this.GetValue(ButtonWithImageOnly.ImageNameNormalProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.ImageNameNormalProperty, value);
			}
		}
		public string ImageNameOver
		{
			get
			{
				return (string)this.GetValue(ButtonWithImageOnly.ImageNameOverProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.ImageNameOverProperty, value);
			}
		}
		public string ImageNamePressed
		{
			get
			{
				return (string)this.GetValue(ButtonWithImageOnly.ImageNamePressedProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.ImageNamePressedProperty, value);
			}
		}
		public string ImageNameDisabled
		{
			get
			{
				return (string)this.GetValue(ButtonWithImageOnly.ImageNameDisabledProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.ImageNameDisabledProperty, value);
			}
		}
		public double PicturePercent
		{
			get
			{
				return (double)this.GetValue(ButtonWithImageOnly.PicturePercentProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.PicturePercentProperty, value);
			}
		}
		public bool AllowHoldingMode
		{
			get
			{
				return (bool)this.GetValue(ButtonWithImageOnly.AllowHoldingModeProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.AllowHoldingModeProperty, value);
			}
		}
		public Brush NormalBrush
		{
			get
			{
				return (Brush)this.GetValue(ButtonWithImageOnly.NormalBrushProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.NormalBrushProperty, value);
			}
		}
		public Brush MouseBrush
		{
			get
			{
				return (Brush)this.GetValue(ButtonWithImageOnly.MouseBrushProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.MouseBrushProperty, value);
			}
		}
		public Brush PressedBrush
		{
			get
			{
				return (Brush)this.GetValue(ButtonWithImageOnly.PressedBrushProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.PressedBrushProperty, value);
			}
		}
		public Brush DisabledBrush
		{
			get
			{
				return (Brush)this.GetValue(ButtonWithImageOnly.DisabledBrushProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.DisabledBrushProperty, value);
			}
		}
		public ICommand Command
		{
			get
			{
				return (ICommand)this.GetValue(ButtonWithImageOnly.CommandProperty);
			}
			set
			{
				this.SetValue(ButtonWithImageOnly.CommandProperty, value);
			}
		}
		#endregion
		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		protected void onPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		/// <summary>
		/// Returns null for a null, empty or whitespace name, for a key not found in the resources
		/// visible from this control, and for a resource that is not a ControlTemplate.
		/// </summary>
		private ControlTemplate findControlTemplate(string imageName)
		{
			if (string.IsNullOrWhiteSpace(imageName) == true)
			{
				return null;
			}

			object resource = TryFindResource(imageName);
			return resource as ControlTemplate;
		}

		/// <summary>
		/// Any previous timer is stopped and dropped first, so at most one repeat timer exists. A
		/// new one is created only in holding mode and ticks every 50 ms on the dispatcher thread.
		/// </summary>
		private void startTimer()
		{
			stopTimer();

			if (AllowHoldingMode == true)
			{
				this.m_timer = new DispatcherTimer();
				this.m_timer.Interval = new TimeSpan(0, 0, 0, 0, 50);
				this.m_timer.Tick += new EventHandler(timer_Tick);

				m_timer.Start();
			}
		}
		private void stopTimer()
		{
			if (this.m_timer != null)
			{
				this.m_timer.Stop();
				// Removes the handler added in startTimer; a new delegate for the same target and
				// method matches the one that was added.
				this.m_timer.Tick -= new EventHandler(timer_Tick);
				this.m_timer = null;
			}
		}
		/// <summary>
		/// Repeats Command only while the press is held in the Pressed state and TimeExpired
		/// reports 700 ms since it began. Leaving the canvas switches to Normal and pauses
		/// repetition. With the 50 ms interval, holding for about one second executes Command
		/// roughly six times (ticks at about 750 to 1000 ms), plus once more on release. Click is
		/// not raised on ticks.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if (Command != null &&
					IsEnabled == true &&
					m_isMouseDown == true &&
					ControlState == ControlStateEnum.Pressed &&
					Common.Helpers.DateHelper.TimeExpired(m_pressedDateTime, 700, Common.Helpers.DateInterval.Millisecond) == true)
			{
				Command.Execute(null);
			}
		}
	}
}
