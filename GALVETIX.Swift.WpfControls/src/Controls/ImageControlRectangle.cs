/*
 * An ImageControl kept square: on each size change it sets Width to the current rendered height.
 */
using System.Windows;

namespace GALVETIX.Swift.WpfControls.Controls
{
    public class ImageControlRectangle : ImageControl
    {
        public ImageControlRectangle() : base()
        {
            this.SizeChanged += ImageControlRectangle_SizeChanged;
        }

        private void ImageControlRectangle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // For example, an ActualHeight of 48 gives a Width of 48.
            Width = ActualHeight;
        }
    }
}
