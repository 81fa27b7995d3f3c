/*
 * A user control that shows a single image in CustomImg. The image comes from a GDI+ Bitmap or
 * Icon converted to a WPF bitmap source, or is looked up by name through WpfHelper.
 */
using System.Windows.Controls;
using System.Windows.Media;

using GALVETIX.Swift.WpfControls.Helpers;
using System.Drawing;

namespace GALVETIX.Swift.WpfControls.Controls
{
	/// <summary>
	/// Interaction logic for CntrlWithImageBmpIco.xaml
	/// </summary>
	public partial class CntrlWithImageBmpIco : UserControl
	{
		public CntrlWithImageBmpIco()
		{
			InitializeComponent();
		}

		public CntrlWithImageBmpIco(System.Drawing.Bitmap image) : this()
		{
			CustomImg.Source = image.GetBitmapSourceFromGdiImage();
		}

		public CntrlWithImageBmpIco(Icon image) : this()
		{
			CustomImg.Source = image.GetBitmapSourceFromGdiImage();
		}

		public CntrlWithImageBmpIco(string imageName) : this()
		{
			SetImage(imageName);
		}

		/// <summary>
		/// Can be called again later to replace the image shown.
		/// </summary>
		public void SetImage(string imageName)
		{
			CustomImg.Source = WpfHelper.GetImageSource(imageName);
		}
	}
}
