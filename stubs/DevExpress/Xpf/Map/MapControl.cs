// Stand-in for the DevExpress WPF map control (no registry serves it). It draws nothing: no tiles,
// no shapes (its template, Themes/Generic.xaml, is one blank image). What the map editor relies on holds for real: the layers, the centre point and zoom
// level, and the conversion from the control's pixels to map points on a Web Mercator map of
// 256-pixel tiles, 2^zoom tiles a side, centred on CenterPoint.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    [ContentProperty("Layers")]
    public class MapControl : Control
    {
        private const double TileSize = 256.0;
        private const double MaxLatitude = 85.05112878;
        private const double MinZoomLevel = 1.0;
        private const double MaxZoomLevel = 20.0;

        static MapControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MapControl), new FrameworkPropertyMetadata(typeof(MapControl)));
        }

        public MapControl()
        {
            Layers = new LayerCollection(this);
            CenterPoint = new GeoPoint();
            ZoomLevel = MinZoomLevel;
            EnableScrolling = true;
        }

        public LayerCollection Layers { get; private set; }

        public CoordPoint CenterPoint { get; set; }

        public double ZoomLevel { get; set; }

        public bool EnableScrolling { get; set; }

        /// <summary>
        /// Centres the map between the two corners and takes the largest zoom level at which the
        /// box, widened by the margin (0.35 = 35 %), fits the control. Before the control has a
        /// size only the centre moves.
        /// </summary>
        public void ZoomToRegion(CoordPoint topLeft, CoordPoint bottomRight, double margin)
        {
            double x1 = ToWorldX(topLeft.GetX()), x2 = ToWorldX(bottomRight.GetX());
            double y1 = ToWorldY(topLeft.GetY()), y2 = ToWorldY(bottomRight.GetY());
            CenterPoint = new GeoPoint(FromWorldY((y1 + y2) / 2), FromWorldX((x1 + x2) / 2));

            double width = Math.Abs(x1 - x2) * (1 + margin) * TileSize;
            double height = Math.Abs(y1 - y2) * (1 + margin) * TileSize;
            if (ActualWidth <= 0 || ActualHeight <= 0 || (width <= 0 && height <= 0))
                return;
            double scale = Math.Min(ActualWidth / width, ActualHeight / height);
            ZoomLevel = Math.Max(MinZoomLevel, Math.Min(MaxZoomLevel, Math.Log(scale, 2)));
        }

        internal GeoPoint ScreenToGeoPoint(Point screenPoint)
        {
            double worldSize = TileSize * Math.Pow(2, ZoomLevel);
            double x = ToWorldX(CenterPoint.GetX()) + (screenPoint.X - ActualWidth / 2) / worldSize;
            double y = ToWorldY(CenterPoint.GetY()) + (screenPoint.Y - ActualHeight / 2) / worldSize;
            return new GeoPoint(FromWorldY(y), FromWorldX(x));
        }

        /// <summary>
        /// Longitude to the share of the world's width west of it: -180 gives 0, 180 gives 1.
        /// </summary>
        private static double ToWorldX(double longitude)
        {
            return (longitude + 180.0) / 360.0;
        }

        /// <summary>
        /// Latitude to the share of the world's height north of it, on the Mercator projection.
        /// </summary>
        private static double ToWorldY(double latitude)
        {
            double sin = Math.Sin(Math.Max(-MaxLatitude, Math.Min(MaxLatitude, latitude)) * Math.PI / 180.0);
            return 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
        }

        private static double FromWorldX(double x)
        {
            return x * 360.0 - 180.0;
        }

        private static double FromWorldY(double y)
        {
            return Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y))) * 180.0 / Math.PI;
        }
    }
}
