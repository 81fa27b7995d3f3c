/*
 * Builds and draws a blue outline for each tile a bulk download would fetch. Init recomputes the
 * list for a zoom range, with the start raised to at least 1 and the end lowered until the range
 * needs at most 10,000 tiles. It then converts each tile's indices into a geographic rectangle.
 * Draw skips tiles far deeper than the map's current zoom.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;

namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderPreviewTilesRender : BulkDownloaderRenderBaseWpf, IMapCustomContent
    {
        public static Pen DefaultRegionPen { get; set; }

        /// <summary>
        /// The pen is frozen once and shared by every instance through DefaultRegionPen.
        /// </summary>
        static BulkDownloaderPreviewTilesRender()
        {
            DefaultRegionPen = new Pen(Brushes.RoyalBlue, 1);
            DefaultRegionPen.Freeze();
        }

        /// <summary>
        /// Geographic rectangles rebuilt on each Init and read by Draw.
        /// </summary>
        List<geoRegion> m_tiles = new List<geoRegion>();

        public BulkDownloaderPreviewTilesRender(MapRender map, BulkDownloadsTask task)
            : base(map, task)
        {
            RegionPen = DefaultRegionPen;
        }

        /// <summary>
        /// The list is cleared before the enabled check, so an Init while the preview is disabled
        /// leaves it empty. For example, if zooms 1 to 15 need more than 10,000 tiles, the loop
        /// tries 1 to 14, then 1 to 13, and so on until the count fits.
        /// </summary>
        public override void Init(int startZoom, int endZoom)
        {
            m_startZoom = startZoom;
            m_endZoom = endZoom;
            m_tiles.Clear();
            if (!m_enabled) return;
            if (m_startZoom < 1)
            {
                m_startZoom = 1;
            }
            long allTilesCount = m_task.CalcTotalTilesCount(m_startZoom, m_endZoom);
            while (allTilesCount > 10000)
            {
                allTilesCount = m_task.CalcTotalTilesCount(m_startZoom, --m_endZoom);
            }
            
            foreach (TileParametersBase tilePos in m_task.GetTiles(m_startZoom, m_endZoom))
            {
                if (tilePos.Zoom >= 1)
                {
                    // A tile spans from its own X/Y edge to the edge of the next index, so X+1 and
                    // Y+1 give the opposite corner.
                    double latitude1 = TilesCalculator.GetLatitudeFromY(tilePos.TileY, tilePos.Zoom);
                    double longitude1 = TilesCalculator.GetLongitudeFromX(tilePos.TileX, tilePos.Zoom);
                    double latitude2 = TilesCalculator.GetLatitudeFromY(
                        tilePos.TileY + 1, tilePos.Zoom);
                    double longitude2 = TilesCalculator.GetLongitudeFromX(
                        tilePos.TileX + 1, tilePos.Zoom);
                    m_tiles.Add(new geoRegion(latitude1, longitude1, latitude2, longitude2, tilePos.Zoom));
                }
            }
            // Requests a redraw so the new tile set replaces the old one on screen.
            m_map.Invalidate();
        }

        /// <summary>
        /// Drawing loading area rectangles with blue border.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public void Draw(MapRender mapRender, DrawingContext drawingContext)
        {
            // Tiles more than four levels deeper than the map zoom are skipped. At map zoom 8,
            // only levels up to 12 are drawn.
            if (!m_enabled) return;

            foreach (geoRegion geoRegion in m_tiles)
            {
                if (geoRegion.Level > mapRender.Zoom + 4) continue;
                drawRegion(mapRender, drawingContext, geoRegion.Latitude1, geoRegion.Longitude1, geoRegion.Latitude2, geoRegion.Longitude2);
            }
        }

        /// <summary>
        /// Ignores obj and draws exactly as the two-argument overload does.
        /// </summary>
        public void Draw(MapRender mapRender, DrawingContext drawingContext, object obj)
        {
            if (!m_enabled) return;

            foreach (geoRegion geoRegion in m_tiles)
            {
                if (geoRegion.Level > mapRender.Zoom + 4) continue;
                drawRegion(mapRender, drawingContext, geoRegion.Latitude1, geoRegion.Longitude1, geoRegion.Latitude2, geoRegion.Longitude2);
            }
        }
    }
}
