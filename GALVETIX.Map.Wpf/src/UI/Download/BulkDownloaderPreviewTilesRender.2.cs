/*
 * Previews, as blue outlined rectangles on the map, the tiles that a bulk download would fetch.
 * Init asks the download task for the tiles between two zoom levels and keeps the work to at most
 * 10000 tiles by lowering the end zoom. It turns each tile into a latitude/longitude region and
 * invalidates the map. Draw then outlines the stored regions whose level is no more than four
 * above the map's current zoom. The empty members, and those returning null, false or an empty
 * name, leave the overlay display-only.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Wpf.UI.Download;
using geoRegion = GALVETIX.Map.Common.Tiles.Loading.BulkDownloaderRenderBase.geoRegion;
namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderPreviewTilesRender : BulkDownloaderRenderBaseWpf, IMapCustomContent
    {
        static BulkDownloaderPreviewTilesRender()
        {
            // The shared default pen is frozen, so one immutable pen can serve every instance.
            DefaultRegionPen = new Pen(Brushes.RoyalBlue, 1);
            DefaultRegionPen.Freeze();
        }
        public static Pen DefaultRegionPen { get; set; }
        private List<geoRegion> m_tiles = new List<geoRegion>();
        public BulkDownloaderPreviewTilesRender(MapRender map, BulkDownloadsTask task)
            : base(map, task)
        {
            RegionPen = DefaultRegionPen;
        }
        public override void Init(int startZoom, int endZoom)
        {
            m_startZoom = startZoom;
            m_endZoom = endZoom;
            // The list is cleared before the enabled check, so a disabled preview holds no regions
            // at all.
            m_tiles.Clear();
            if (!m_enabled)
                return;
            // Zoom 0 is raised to 1, and the loop below also skips any tile below level 1.
            if (m_startZoom < 1)
                m_startZoom = 1;
            var count = m_task.CalcTotalTilesCount(m_startZoom, m_endZoom);
            // Example: if zooms 1 to 16 give more than 10000 tiles, the end zoom drops to 15, then
            // 14, until the count is 10000 or less.
            while (count > 10000)
                count = m_task.CalcTotalTilesCount(m_startZoom, --m_endZoom);
            foreach (var tileParameters in m_task.GetTiles(m_startZoom, m_endZoom))
            {
                if (tileParameters.Zoom >= 1)
                {
                    // The corners come from the tile's X/Y and from X+1/Y+1, so each region spans
                    // exactly one tile at its zoom.
                    var Latitude1 = TilesCalculator.GetLatitudeFromY(tileParameters.TileY, tileParameters.Zoom);
                    var Longitude1 = TilesCalculator.GetLongitudeFromX(tileParameters.TileX, tileParameters.Zoom);
                    var Latitude2 = TilesCalculator.GetLatitudeFromY(tileParameters.TileY + 1, tileParameters.Zoom);
                    var Longitude2 = TilesCalculator.GetLongitudeFromX(tileParameters.TileX + 1, tileParameters.Zoom);
                    m_tiles.Add(new geoRegion(Latitude1, Longitude1, Latitude2, Longitude2, tileParameters.Zoom));
                }
            }
            m_map.Invalidate();
        }
        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas root)
        {
            if (!m_enabled)
                return;
            // Example: at map zoom 10, regions of level 14 and below are drawn and deeper levels
            // are skipped.
            foreach (var region in m_tiles)
            {
                // показываем только наичиная с близкого к атуальному зуму
                if (region.Level <= (mapRender.Zoom + 4))
                    drawRegion(mapRender, drawingContext, region.Latitude1, region.Longitude1, 
                        region.Latitude2, region.Longitude2);
            }
        }
        public EllipseGeometry Capture(TilePointInt grPoint)
        {
            return null;
        }
        public bool IsEdit
        {
            get 
            {
                return false;
            }
        }
        public void Create(string name)
        {
        }
        public void Edit()
        {
        }
        public void Clear(int index)
        {
        }
        public void Clear()
        {
        }
        public virtual string GetName()
        {
            return "";
        }
        public void Select(int index)
        {
        }
    }
}
