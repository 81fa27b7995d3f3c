/*
 * Window base class with a transparent background that, on each activation, records the current
 * time through SetStartDate and calls WpfHelper.ActivateLastModalWindow.
 */
using System.Windows;
using System.Windows.Media;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class SimpleWindow : Window
	{
		public SimpleWindow()
		{
			this.Activated += new System.EventHandler(Window_Activated);

			// AllowsTransparency can only be changed before the window is shown, so it is set
			// here.
			AllowsTransparency = true;
			this.Background = new SolidColorBrush(Colors.Transparent);
		}

		private void Window_Activated(object sender, System.EventArgs e)
		{
			this.SetStartDate(System.DateTime.Now);
			WpfHelper.ActivateLastModalWindow();
		}
	}
}
