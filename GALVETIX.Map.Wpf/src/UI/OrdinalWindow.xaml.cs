/*
 * Sizes and centres a WPF window after it loads. The window's measured size is fixed as its manual
 * size, and its content is made to stretch. Its centre is then moved to a target centre chosen
 * from ParentUIObject, and the window is shifted 10 units right and down. Finally its left and top
 * edges are kept inside the chosen screen's working area. The window icon is taken from the entry
 * assembly's associated icon.
 */
using GALVETIX.Common.Helpers;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace GALVETIX.Map.Wpf.UI
{
	public partial class OrdinalWindow : Window
	{
		public OrdinalWindow()
		{
			InitializeComponent();

			this.Loaded += OrdinalWindow_Loaded;
		}

		/// <summary>
		/// Freezes the auto-sized window at its measured size, then makes the content fill the
		/// window so it follows later resizes.
		/// </summary>
		private void OrdinalWindow_Loaded(object sender, RoutedEventArgs e)
		{
			FrameworkElement element = (Content as FrameworkElement);
			if (element != null)
			{
				double width = ActualWidth;
				double height = ActualHeight;
				this.SizeToContent = SizeToContent.Manual;
				this.Width = width;
				this.Height = height;

				element.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
				element.VerticalAlignment = VerticalAlignment.Stretch;
				element.Width = Double.NaN;
				element.Height = Double.NaN;

				setMyCentreLocation();
			}

			try
			{
				// Icon extraction errors are ignored, and the window keeps its default icon.
				System.Drawing.Icon icon = System.Drawing.Icon.ExtractAssociatedIcon(Assembly.GetEntryAssembly().ManifestModule.Name);
				this.Icon = WpfHelp.GetBitmapSourceFromGdiImage(icon);
			}
			catch
			{ }
		}

		/// <summary>
		/// Accepts a WinForms Control, an IntPtr handle, a Point, a Rectangle or a
		/// DependencyObject. Any other value or null centres the window on the primary screen.
		/// </summary>
		object m_parentUIObject;
		public object ParentUIObject
		{
			get { return m_parentUIObject; }
			set { m_parentUIObject = value; }
		}

		/// <summary>
		/// Every exception is swallowed, so a failed lookup leaves the window wherever WPF placed
		/// it.
		/// </summary>
		private void setMyCentreLocation()
		{
			try
			{
				Screen screen = null;

				double centreX = 0;
				double centreY = 0;

				if (ParentUIObject == null)
				{
					getDefaultScreenData(out screen, out centreX, out centreY);
					double left = screen.WorkingArea.Left;
					double top = screen.WorkingArea.Top;
				}
				else if (ParentUIObject is System.Windows.Forms.Control)
				{
					System.Windows.Forms.Control control = (System.Windows.Forms.Control)ParentUIObject;
					screen = Screen.FromControl(control);
					Form form = control.FindForm();

					if (form != null)
					{
						centreX = calcCenter(form.Location.X, form.Width);
						centreY = calcCenter(form.Location.Y, form.Height);
						double left = form.Location.X;
						double top = form.Location.Y;
					}
					else
					{
						centreX = calcCenter(screen.WorkingArea.Left, screen.WorkingArea.Width);
						centreY = calcCenter(screen.WorkingArea.Top, screen.WorkingArea.Height);
						double left = screen.WorkingArea.Left;
						double top = screen.WorkingArea.Top;
					}
				}
				else if (ParentUIObject is IntPtr)
				{
					bool bDone = false;
					IntPtr ptr = (IntPtr)ParentUIObject;
					screen = Screen.FromHandle(ptr);
					System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(ptr);
					if (control != null)
					{
						Form form = control.FindForm();

						if (form != null)
						{
							centreX = calcCenter(form.Location.X, form.Width);
							centreY = calcCenter(form.Location.Y, form.Height);
							double left = form.Location.X;
							double top = form.Location.Y;

							bDone = true;
						}
					}

					if(!bDone)
					{
						centreX = calcCenter(screen.WorkingArea.Left, screen.WorkingArea.Width);
						centreY = calcCenter(screen.WorkingArea.Top, screen.WorkingArea.Height);
						double left = screen.WorkingArea.Left;
						double top = screen.WorkingArea.Top;
					}
				}
				else if (ParentUIObject is System.Drawing.Point)
				{
					System.Drawing.Point point = (System.Drawing.Point)ParentUIObject;
					screen = Screen.FromPoint(point);
					centreX = point.X;
					centreY = point.Y;
					double left = point.X;
					double top = point.Y;
				}
				else if (ParentUIObject is Rectangle)
				{
					Rectangle rectangle = (Rectangle)ParentUIObject;
					screen = Screen.FromRectangle(rectangle);
					centreX = calcCenter(rectangle.X, rectangle.Width);
					centreY = calcCenter(rectangle.Y, rectangle.Height);
					double left = rectangle.X;
					double top = rectangle.Y;
				}
				else if (ParentUIObject is DependencyObject)
				{
					Window window = WpfHelp.GetParentWindow(ParentUIObject as DependencyObject);
					if (window != null)
					{
						screen = Screen.FromHandle(new WindowInteropHelper(window).Handle);
						centreX = calcCenter(window.Left, window.Width);
						centreY = calcCenter(window.Top, window.Height);
						double left = window.Left;
						double top = window.Top;

						if (window.WindowState == WindowState.Maximized)
						{
							centreX = calcCenter(screen.WorkingArea.Left, screen.WorkingArea.Width);
							centreY = calcCenter(screen.WorkingArea.Top, screen.WorkingArea.Height);
							left = screen.WorkingArea.Left;
							top = screen.WorkingArea.Top;
						}
					}
					else
					{
						getDefaultScreenData(out screen, out centreX, out centreY);
						double left = screen.WorkingArea.Left;
						double top = screen.WorkingArea.Top;
					}
				}
				else
				{
					getDefaultScreenData(out screen, out centreX, out centreY);
					double left = screen.WorkingArea.Left;
					double top = screen.WorkingArea.Top;
				}

				// This is the window's current centre, based on the size fixed in
				// OrdinalWindow_Loaded.
				double xTo = calcCenter(this.Left, this.Width);
				double yTo = calcCenter(this.Top, this.Height);

				// Example: Left 100 and Width 400 give a centre of 300. With a target centre of
				// 960, offsetX is -660, so Left becomes 760 and then 770.
				double offsetX = xTo - centreX;
				this.Left -= offsetX;
				this.Left += 10;

				double offsetY = yTo - centreY;
				this.Top -= offsetY;
				this.Top += 10;

				// Only the left and top edges are clamped, so the right or bottom edge can still
				// run off the screen.
				if (this.Left < screen.WorkingArea.Left)
				{
					this.Left = screen.WorkingArea.Left;
				}

				if (this.Top < screen.WorkingArea.Top)
				{
					this.Top = screen.WorkingArea.Top;
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Uses the primary screen's working area, so taskbars are left out of the centre.
		/// </summary>
		private static void getDefaultScreenData(out Screen screen, out double centreX, out double centreY)
		{
			screen = Screen.PrimaryScreen;
			centreX = calcCenter(screen.WorkingArea.Left, screen.WorkingArea.Width);
			centreY = calcCenter(screen.WorkingArea.Top, screen.WorkingArea.Height);
		}

		/// <summary>
		/// Example: a left of 0 and a width of 1920 give 960.
		/// </summary>
		private static double calcCenter(double left, double width)
		{
			return left + width / 2;
		}
	}
}
