using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.DebugFolder
{
	/// <summary>
	/// Interaction logic for TempControl.xaml
	/// </summary>
	public partial class TempControl : UserControl
	{
		/// <summary>
		/// Placeholder control; the constructor only loads its XAML layout.
		/// </summary>
		public TempControl()
		{
			InitializeComponent();
		}
	}
}
