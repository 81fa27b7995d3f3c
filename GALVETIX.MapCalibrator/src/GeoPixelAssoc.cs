using System.Drawing;

namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// A pin: an image pixel and the geographic point entered for it. ToString is the line the
    /// points form lists.
    /// </summary>
    public class GeoPixelAssoc
    {
        public GeoPixelAssoc(Point pixel, GeoPoint geoPoint)
        {
            Pixel = pixel;
            GeoPoint = geoPoint;
        }

        public Point Pixel { get; }

        public GeoPoint GeoPoint { get; }

        public override string ToString()
        {
            return "X: " + Pixel.X + "; Y: " + Pixel.Y + " - Latitude: " + GeoPoint.Latitude +
                   "; Longitude: " + GeoPoint.Longitude;
        }
    }
}
