/*
 * Code-behind for a user control whose look comes from its markup; the constructor only loads that
 * markup.
 */
using System.Windows.Controls;

using Helpers = GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.WpfControls.Controls
{
	/// <summary>
	/// Interaction logic for ProgressCircleYellow.xaml
	/// </summary>
	public partial class ProgressCircleYellow : UserControl
	{
		public ProgressCircleYellow()
		{
			InitializeComponent();
		}
	}
}
