/*
 * Builds the control's XAML content through InitializeComponent and does nothing else.
 */
namespace GALVETIX.Map.Wpf.UI.Download
{
	public partial class BulkDownloaderControl
	{
		public BulkDownloaderControl()
		{
			this.InitializeComponent();
		}
	}
}
