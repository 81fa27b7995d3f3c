using System;

namespace GALVETIX.Map.Common.Tiles.Loading
{
    /// <summary>
    /// Base of the map overlays of a bulk download (its region, the tiles it will fetch, the
    /// tile being fetched): turns geographic rectangles into control rectangles that a
    /// renderer-specific subclass draws.
    /// </summary>
    public class BulkDownloaderRenderBase
    {
        protected MapRenderBase m_map;
        protected BulkDownloadsTask m_task;
        protected bool m_enabled = true;
        protected int m_startZoom;
        protected int m_endZoom;

        public BulkDownloaderRenderBase(MapRenderBase map, BulkDownloadsTask task)
        {
            m_map = map;
            m_task = task;
        }

        /// <summary>
        /// Whether the overlay is drawn; switching it rebuilds the overlay for the last zoom range
        /// and repaints the map.
        /// </summary>
        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                Init(m_startZoom, m_endZoom);
                m_map.Invalidate();
            }
        }

        /// <summary>
        /// Prepares the overlay for the zoom range to be downloaded.
        /// </summary>
        public virtual void Init(int startZoom, int endZoom)
        {
            m_startZoom = startZoom;
            m_endZoom = endZoom;
        }

        /// <summary>
        /// Draws the rectangle between two geographic corners, in any order.
        /// </summary>
        protected void drawRegion(MapRenderBase mapRender, object drawing, double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double x1 = mapRender.Centre.LongitudeToX(longitude1);
            double x2 = mapRender.Centre.LongitudeToX(longitude2);
            double y1 = mapRender.Centre.LatitudeToY(latitude1);
            double y2 = mapRender.Centre.LatitudeToY(latitude2);
            drawRectangle(drawing, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
        }

        protected virtual void drawRectangle(object drawing, double x, double y, double widht, double height)
        {
        }

        /// <summary>
        /// A geographic rectangle of one zoom level.
        /// </summary>
        public struct geoRegion
        {
            public geoRegion(double latitude1, double longitude1, double latitude2, double longitude2, int level)
            {
                Latitude1 = latitude1;
                Longitude1 = longitude1;
                Latitude2 = latitude2;
                Longitude2 = longitude2;
                Level = level;
            }

            public double Latitude1;
            public double Longitude1;
            public double Latitude2;
            public double Longitude2;
            public int Level;
        }
    }
}
