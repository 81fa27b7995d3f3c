using System.Drawing;
using System.Resources;

namespace GALVETIX.MapCalibrator.Properties
{
    /// <summary>
    /// The images of Images.resx.
    /// </summary>
    internal static class Images
    {
        private static readonly ResourceManager s_resources = new ResourceManager(typeof(Images));

        internal static Bitmap Pin
        {
            get { return (Bitmap)s_resources.GetObject("Pin"); }
        }
    }
}
