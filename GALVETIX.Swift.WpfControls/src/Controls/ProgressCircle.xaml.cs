using System.Windows.Controls;

using Helpers = GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.WpfControls.Controls
{
	/// <summary>
	/// Interaction logic for ProgressCircle.xaml
	/// </summary>
	public partial class ProgressCircle : UserControl
	{
		/// <summary>
		/// The code-behind only loads the XAML. No drawing or animation logic lives here.
		/// </summary>
		public ProgressCircle()
		{
			InitializeComponent();
		}
	}
}
