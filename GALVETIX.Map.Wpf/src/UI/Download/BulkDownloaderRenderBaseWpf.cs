/*
 * Supplies the WPF rectangle drawing for the bulk-download overlays. Each rectangle is filled with
 * RegionBrush and outlined with RegionPen, and the drawing object must be a DrawingContext.
 */
using System.Windows;
using System.Windows.Media;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;

namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderRenderBaseWpf : BulkDownloaderRenderBase
    {
        public BulkDownloaderRenderBaseWpf(MapRender map, BulkDownloadsTask task)
            : base(map, task)
        {
            // The fill defaults to transparent, so only RegionPen shows unless a subclass sets a
            // brush.
            RegionBrush = Brushes.Transparent;
        }

        public Pen RegionPen { get; set; }

        public Brush RegionBrush { get; set; }

        protected override void drawRectangle(object drawing, double x, double y, double widht, double height)
        {
            (drawing as DrawingContext).DrawRectangle(RegionBrush, RegionPen, new Rect(x, y, widht, height));
        }
    }
}
