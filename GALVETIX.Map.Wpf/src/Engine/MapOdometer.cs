/*
 * Draws a measured path over the map. The static constructor builds and freezes the shared red
 * pens and the half-transparent white brush. Draw projects each stored geographic point to screen
 * coordinates, joins consecutive points with red lines and marks each point with a dot. When
 * Distance is positive, it writes Text in a box at the last point.
 */
namespace GALVETIX.Map.Wpf.Engine
{
    using GALVETIX.Map.Common.Geometric;
    using GALVETIX.Map.Common.Tiles;
    using System.Windows;
    using System.Windows.Media;

    public class MapOdometer : MapOdometerBase
    {
        static MapOdometer()
        {
            // Pen для рисования одометра.
            LinePen = new Pen(Brushes.Red, 2);
            LinePen.Freeze();
            RectPen = new Pen(Brushes.Red, 0.5);
            RectPen.Freeze();
            RectBrush = new SolidColorBrush(Colors.White);
            RectBrush.Opacity = 0.5;
            RectBrush.Freeze();
        }

        public MapOdometer(MapRenderBase mapRender)
            :base(mapRender)
        {
        }

        /// <summary>
        /// Pen для рисования одометра.
        /// </summary>
        public static Pen LinePen { get; set; }
        public static Pen RectPen { get; set; }
        public static Brush RectBrush { get; set; }

        public void Draw(DrawingContext drawingContext)
        {
            if (m_points.Count == 0)
                return;

            // newpoint is declared outside the loop, so after the loop it holds the last point,
            // which anchors the distance label.
            Point newpoint = new Point();
            for (int i = 0; i < m_points.Count; i++)
            {
                var p1 = m_mapRender.GeoToPoint(m_points[i].Latitude, m_points[i].Longitude);
                newpoint = new Point(p1.X, p1.Y);
                if (i > 0)
                {
                    var p2 = m_mapRender.GeoToPoint(m_points[i - 1].Latitude, m_points[i - 1].Longitude);
                    Point prev = new Point(p2.X, p2.Y);
                    drawingContext.DrawLine(LinePen, prev, newpoint);
                }
                drawingContext.DrawEllipse(Brushes.Red, LinePen, newpoint, 2, 2);
            }

            if (Distance > 0)
            {
                FormattedText txNed = new FormattedText(Text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                                        new Typeface("Verdana"), 12, Brushes.Black);
                // The box starts at the label's top-left corner and takes the text's size, so it
                // sits exactly behind the label.
                drawingContext.DrawRectangle(RectBrush, RectPen, new Rect(newpoint.X, newpoint.Y, txNed.Width, txNed.Height));
                drawingContext.DrawText(txNed, newpoint);
            }
        }
    }
}
