/*
 * Shows one image supplied through ImageObj, which may be a resource name for a vector template, a
 * GDI+ Bitmap or Icon, or a WPF ImageSource. On Loaded the object is sorted by type into the
 * matching typed property. That property's setter fills either the template host or the image
 * element and gives its grid column all the width while collapsing the other column. The typed
 * properties can also be set directly, and the last one set decides which column is visible.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public partial class ImageControl : UserControl, INotifyPropertyChanged
	{
		#region Public constants
		public static readonly DependencyProperty ImageObjProperty = DependencyProperty.Register("ImageObj",
																																															typeof(object),
																																															typeof(ImageControl));
		#endregion
		#region Private fields
		private string m_imageNameVector = string.Empty;
		private Bitmap m_imageBitmap;
		private Icon m_imageIco;
		private ImageSource m_imageSource;
		#endregion
		#region Constructors
		public ImageControl()
		{
			// Bindings in the control's XAML resolve against its own properties.
			this.DataContext = this;
			this.InitializeComponent();
			this.Loaded += new RoutedEventHandler(ImageControl_Loaded);
		}
		#endregion
		#region Private methods
		private void ImageControl_Loaded(object sender, RoutedEventArgs e)
		{
			// ImageObj is read only here, so a value assigned after loading is not shown until
			// Loaded fires again. Null and objects of any other type leave the control as it is.
			if (ImageObj != null)
			{
				if (ImageObj is string)
				{
					ImageNameVector = (string)ImageObj;
				}
				else if (ImageObj is Bitmap)
				{
					ImageBitmap = ImageObj as Bitmap;
				}
				else if (ImageObj is Icon)
				{
					ImageIco = ImageObj as Icon;
				}
				else if (ImageObj is ImageSource)
				{
					ImageSrc = ImageObj as ImageSource;
				}
			}
		}
		#endregion
		#region Public properties and events

		public string ImageNameVector
		{
			get
			{
				return m_imageNameVector;
			}
			set
			{
				m_imageNameVector = value;
				// A star width for the vector column and a zero-pixel bitmap column hide the
				// bitmap image without clearing it.
				colVector.Width = new GridLength(1, GridUnitType.Star);
				colBmp.Width = new GridLength(0, GridUnitType.Pixel);
				this.contentCntrl.Template = Helpers.WpfHelper.GetControlTemplateFromRD(value);
			}
		}

		public Bitmap ImageBitmap
		{
			get
			{
				return m_imageBitmap;
			}
			set
			{
				m_imageBitmap = value;
				colVector.Width = new GridLength(0, GridUnitType.Pixel);
				colBmp.Width = new GridLength(1, GridUnitType.Star);

				this.imageCntrl.Source = Helpers.WpfHelper.GetBitmapSourceFromGdiImage(value);
			}
		}

		public Icon ImageIco
		{
			get
			{
				return m_imageIco;
			}
			set
			{
				m_imageIco = value;
				colVector.Width = new GridLength(0, GridUnitType.Pixel);
				colBmp.Width = new GridLength(1, GridUnitType.Star);

				this.imageCntrl.Source = Helpers.WpfHelper.GetBitmapSourceFromGdiImage(value);
			}
		}

		public ImageSource ImageSrc
		{
			get
			{
				return m_imageSource;
			}
			set
			{
				m_imageSource = value;
				colVector.Width = new GridLength(0, GridUnitType.Pixel);
				colBmp.Width = new GridLength(1, GridUnitType.Star);

				// An ImageSource needs no conversion and is assigned as is.
				this.imageCntrl.Source = m_imageSource;
			}
		}
		public object ImageObj
		{
			get
			{
				return this.GetValue(ImageControl.ImageObjProperty);
			}
			set
			{
				// PropertyChanged is raised only when this wrapper is used; values set by bindings
				// or styles go straight to the dependency property and skip it.
				this.SetValue(ImageControl.ImageObjProperty, value);
				onPropertyChanged("ImageObj");
			}
		}

		#endregion
		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		protected void onPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
