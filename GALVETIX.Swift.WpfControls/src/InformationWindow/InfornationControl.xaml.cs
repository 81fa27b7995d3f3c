/*
 * Shows a text tip in a window placed just below a parent element, and closes it on the next
 * intercepted left mouse click. ShowInfo stores the text, the parent and the shifts on a new
 * control and opens it through WpfHelper. Once loaded, the control moves its host window so
 * PointGrid sits at the parent's bottom-left corner plus the shift. The click handler is added in
 * the constructor and removed on Unloaded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using GALVETIX.Swift.WpfControls.Mouse;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.WpfControls.InformationWindow
{
	/// <summary>
	/// Логика взаимодействия для InfornationControl.xaml
	/// </summary>
	public partial class InfornationControl : UserControl, INotifyPropertyChanged
	{
		public static readonly DependencyProperty TextProperty
			= DependencyProperty.Register("Text", typeof(string), typeof(InfornationControl));
		
		private FrameworkElement m_parentControl;
		private double m_shiftX;
		private double m_shiftY;

		public InfornationControl()
		{
			Text = string.Empty;

			InitializeComponent();

			Loaded += InfornationControl_Loaded;
			Unloaded += InfornationControl_Unloaded;

			InterceptMouse.LeftDown += InterceptMouse_LeftDown;
		}

		public static void ShowInfo(string infoMessage, FrameworkElement parentControl, double shiftX, double shiftY)
		{
			InfornationControl control = new InfornationControl() { Text = infoMessage, ParentControl = parentControl, ShiftX = shiftX, ShiftY = shiftY};

			// Opens with zero offset; the real placement is done later in the Loaded handler, once
			// screen positions are known.
			WpfHelper.ShowNakedControlDialog(control, parentControl, 0, 0);
		}

		void InfornationControl_Loaded(object sender, RoutedEventArgs e)
		{
			// PointToScreen throws InvalidOperationException if the parent is not shown, and
			// ParentControl must be set before loading.
			var point = ParentControl.PointToScreen(new Point(0, 0));
			var pointTip = PointGrid.PointToScreen(new Point(0, 0));

			// Example: parent at screen (300,200), PointGrid at (120,90), ShiftX 10, ShiftY 5 and
			// parent height 24 give a move of (190,139), which puts PointGrid at (310,229), just
			// under the parent.
			double shiftWindowX = point.X - pointTip.X + ShiftX;
			double shiftWindowY = point.Y - pointTip.Y + ShiftY + ParentControl.ActualHeight;

			Window window = WpfHelper.GetParentWindow(this);
			window.Left += shiftWindowX;
			window.Top += shiftWindowY;
		}

		void InfornationControl_Unloaded(object sender, RoutedEventArgs e)
		{
			InterceptMouse.LeftDown -= InterceptMouse_LeftDown;
		}

		void InterceptMouse_LeftDown(object sender, EventArgs e)
		{
			this.CloseWindow();
		}


		public string Text
		{
			get
			{
				return (string)GetValue(TextProperty);
			}
			set
			{
				// Only this setter raises PropertyChanged; a binding that writes TextProperty
				// directly skips it.
				SetValue(TextProperty, value);
				onPropertyChanged("Text");
			}
		}

		public FrameworkElement ParentControl
		{
			get
			{
				return m_parentControl;
			}
			set
			{
				m_parentControl = value;
			}
		}

		public double ShiftX
		{
			get
			{
				return m_shiftX;
			}
			set
			{
				m_shiftX = value;
			}
		}

		public double ShiftY
		{
			get
			{
				return m_shiftY;
			}
			set
			{
				m_shiftY = value;
			}
		}

		#region INotifyPropertyChanged members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void onPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
