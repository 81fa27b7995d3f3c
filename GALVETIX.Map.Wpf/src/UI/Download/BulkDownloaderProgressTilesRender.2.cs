/*
 * Highlights on the map, outlined and filled in red, the tile most recently reported by the bulk
 * download. Each Add converts the tile's X/Y at its zoom into a latitude/longitude region,
 * replaces the single stored region and invalidates the map so that Draw paints it. The other
 * interface members do nothing or return null, false or an empty name, so the overlay cannot be
 * edited.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using geoRegion = GALVETIX.Map.Common.Tiles.Loading.BulkDownloaderRenderBase.geoRegion;
namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderProgressTilesRender : BulkDownloaderRenderBaseWpf, IMapCustomContent
    {
        static BulkDownloaderProgressTilesRender()
        {
            // The default pen is frozen so one instance can be shared by every overlay of this
            // type.
            DefaultRegionPen = new Pen(Brushes.Red, 1);
            DefaultRegionPen.Freeze();
            DefaultRegionBrush = Brushes.Red;
        }
        public static Pen DefaultRegionPen { get; set; }
        public static Brush DefaultRegionBrush { get; set; }
        public BulkDownloaderProgressTilesRender(MapRender map, BulkDownloadsTask task)
            : base(map, task)
        {
            RegionPen = DefaultRegionPen;
            RegionBrush = DefaultRegionBrush;
        }
        /// <summary>
        /// Only one region is kept: each new tile replaces the previous one, so only the latest
        /// download is shown.
        /// </summary>
        private geoRegion m_tile;
        public void Add(Common.Tiles.TileParametersBase tileParameters)
        {
            var Latitude1 = TilesCalculator.GetLatitudeFromY(tileParameters.TileY, tileParameters.Zoom);
            var Longitude1 = TilesCalculator.GetLongitudeFromX(tileParameters.TileX, tileParameters.Zoom);
            var Latitude2 = TilesCalculator.GetLatitudeFromY(tileParameters.TileY + 1, tileParameters.Zoom);
            var Longitude2 = TilesCalculator.GetLongitudeFromX(tileParameters.TileX + 1, tileParameters.Zoom);
            // The corners from X/Y and X+1/Y+1 span exactly one tile at its zoom.
            m_tile = new geoRegion(Latitude1, Longitude1, Latitude2, Longitude2, tileParameters.Zoom);
            m_map.Invalidate();
        }
        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas root)
        {
            // The window's progress check box toggles this flag through its binding to Enabled.
            if (!m_enabled)
                return;
            var region = m_tile;
            drawRegion(mapRender, drawingContext, region.Latitude1, region.Longitude1,
                region.Latitude2, region.Longitude2);
        }
        public void Select(int index)
        {
        }
        public void Create(string name)
        {
        }
        public EllipseGeometry Capture(TilePointInt grPoint)
        {
            return null;
        }
        public void Clear(int index)
        {
        }
        public bool IsEdit
        {
            get
            {
                return false;
            }
        }
        public void Edit()
        {
        }
        public void Clear()
        {
        }
        public virtual string GetName()
        {
            return "";
        }
    }
}
