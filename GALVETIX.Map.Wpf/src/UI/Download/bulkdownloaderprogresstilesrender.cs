/*
 * Marks on the map, in solid red, the single tile most recently reported by the bulk download. Add
 * replaces the stored rectangle and asks the map to redraw. Both Draw overloads paint that
 * rectangle when the overlay is enabled. Each new tile overwrites the last, so only one tile is
 * ever shown.
 */
using System.Windows;
using System.Windows.Media;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;

namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderProgressTilesRender : BulkDownloaderRenderBaseWpf, IMapCustomContent
    {
        public static Pen DefaultRegionPen { get; set; }
        public static Brush DefaultRegionBrush { get; set; }

        /// <summary>
        /// The pen is frozen and shared. Because the brush is also red, each tile is filled rather
        /// than just outlined.
        /// </summary>
        static BulkDownloaderProgressTilesRender()
        {
            DefaultRegionPen = new Pen(Brushes.Red, 1);
            DefaultRegionPen.Freeze();
            DefaultRegionBrush = Brushes.Red;
        }

        public BulkDownloaderProgressTilesRender(MapRender map, BulkDownloadsTask task)
            : base(map, task)
        {
            RegionPen = DefaultRegionPen;
            RegionBrush = DefaultRegionBrush;
        }

        /// <summary>
        /// Holds only the latest tile; each Add overwrites it.
        /// </summary>
        private geoRegion m_tile;

        /// <summary>
        /// Converts the tile's X/Y indices at its zoom into the latitudes and longitudes of its two
        /// opposite corners, using X+1 and Y+1 for the far edges. It then invalidates the map so
        /// Draw shows the new tile.
        /// </summary>
        public void Add(TileParametersBase tileParameters)
        {
            double latitude1 = TilesCalculator.GetLatitudeFromY(tileParameters.TileY, tileParameters.Zoom);
            double longitude1 = TilesCalculator.GetLongitudeFromX(tileParameters.TileX, tileParameters.Zoom);
            double latitude2 = TilesCalculator.GetLatitudeFromY(tileParameters.TileY + 1, tileParameters.Zoom);
            double longitude2 = TilesCalculator.GetLongitudeFromX(tileParameters.TileX + 1, tileParameters.Zoom);
            m_tile = new geoRegion(latitude1, longitude1, latitude2, longitude2, tileParameters.Zoom);

            m_map.Invalidate();
        }

        /// <summary>
        /// Drawing loading area rectangles with red border.
        /// </summary>
        public void Draw(MapRender mapRender, DrawingContext drawingContext)
        {
            // Draws the stored rectangle whenever the overlay is enabled.
            if (!m_enabled) return;

            var geoRegion = m_tile;
            drawRegion(mapRender, drawingContext, geoRegion.Latitude1, geoRegion.Longitude1, geoRegion.Latitude2,
                geoRegion.Longitude2);
        }

        /// <summary>
        /// Ignores obj and behaves like the two-argument overload.
        /// </summary>
        public void Draw(MapRender mapRender, DrawingContext drawingContext, object obj)
        {
            if (!m_enabled) return;
            var geoRegion = m_tile;
            drawRegion(mapRender, drawingContext, geoRegion.Latitude1, geoRegion.Longitude1, geoRegion.Latitude2,
                geoRegion.Longitude2);
        }
    }
}
