using System;
using System.Drawing;

namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Tiling of images: a picture is drawn and saved in square tiles of C_TILE_SIZE pixels, each
    /// covering C_TILE_SIZE * scale source pixels.
    /// </summary>
    public static class ImageHelper
    {
        public const int C_TILE_SIZE = 256;

        /// <summary>
        /// Tiles across and down that cover an image of the given size at the given scale.
        /// </summary>
        public static Size GetTilesCount(Size imageSize, double scale)
        {
            return new Size((int)Math.Ceiling(imageSize.Width / (double)C_TILE_SIZE / scale),
                            (int)Math.Ceiling(imageSize.Height / (double)C_TILE_SIZE / scale));
        }
    }
}
