/*
 * Hosts debug buttons: each click handler creates a fresh control or window and opens it, passing
 * this control and a caption to the Show extension for the debug controls.
 */
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.DebugFolder
{
	/// <summary>
	/// Interaction logic for DebugControl.xaml
	/// </summary>
	public partial class DebugControl : UserControl
	{
		public ICommand TestCommand { get; private set; }

		public DebugControl()
		{
			InitializeComponent();

			// Makes XAML bindings resolve against this control's own properties.
			DataContext = this;
		}

		private void btnDebug1_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			new DebugControl1().Show(this, "Debug1");
		}

		private void btnDebug2_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			new DebugControl2().Show(this, "Debug2");
		}

		private void button8_Click_1(object sender, System.Windows.RoutedEventArgs e)
		{
			var win = new TestControlFloder.TestControlWindow();
			// Shown directly with Window.Show rather than through the Show extension.
			win.Show();
		}

		private void btn_DebugMmf_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			new DebugMmfCommunicatorControl().Show(this, "MMF Communicator");
		}
	}
}
