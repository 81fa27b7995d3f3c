using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.DebugFolder
{
	/// <summary>
	/// Interaction logic for TempControl2.xaml
	/// </summary>
	public partial class TempControl2 : UserControl
	{
		/// <summary>
		/// Placeholder control; the constructor only loads its XAML layout.
		/// </summary>
		public TempControl2()
		{
			InitializeComponent();
		}
	}
}
