// Stand-in for the DevExpress WPF map control (no registry serves it): a layer of the map. It draws
// nothing; it converts between the screen and the map of the control that holds it.
using System;
using System.Windows;
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public abstract class LayerBase
    {
        /// <summary>
        /// Kilometres in one degree of a great circle, on a sphere of the WGS-84 equatorial radius.
        /// </summary>
        private const double KilometersPerDegree = 6378.137 * Math.PI / 180.0;

        public string Name { get; set; }

        internal MapControl Map { get; set; }

        /// <summary>
        /// The map point under a point of the map control, in device-independent pixels from its
        /// top-left corner; a layer that no map holds gives (0, 0).
        /// </summary>
        public GeoPoint ScreenToGeoPoint(Point screenPoint)
        {
            return Map == null ? new GeoPoint() : Map.ScreenToGeoPoint(screenPoint);
        }

        /// <summary>
        /// A size in kilometres at the anchor point turned into degrees: Width in longitude, which
        /// grows towards the poles, Height in latitude.
        /// </summary>
        public Size KilometersToGeoSize(CoordPoint anchorPoint, Size size)
        {
            double latitude = anchorPoint.GetY() * Math.PI / 180.0;
            return new Size(size.Width / (KilometersPerDegree * Math.Cos(latitude)),
                            size.Height / KilometersPerDegree);
        }
    }
}
