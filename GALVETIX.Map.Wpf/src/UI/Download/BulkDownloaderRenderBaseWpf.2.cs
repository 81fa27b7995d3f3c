/*
 * WPF side of the bulk download overlays: it holds the pen and brush and paints each requested
 * rectangle as a Rect on a DrawingContext. The fill defaults to transparent, so only the outline
 * shows unless a brush is set.
 */
using System.Windows;
using System.Windows.Media;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Wpf.UI.Download;
using Brushes = System.Windows.Media.Brushes;
namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderRenderBaseWpf : BulkDownloaderRenderBase
    {
        public BulkDownloaderRenderBaseWpf(MapRender map, BulkDownloadsTask task)
            : base(map, task)
        {
            RegionBrush = Brushes.Transparent;
        }
        public System.Windows.Media.Pen RegionPen { get; set; }
        public Brush RegionBrush { get; set; }
        /// <summary>
        /// The drawing object is cast to the DrawingContext that the derived overlays hand to
        /// drawRegion.
        /// </summary>
        protected override void drawRectangle(object drawing, double x, double y,
            double widht, double height)
        {
            (drawing as DrawingContext).DrawRectangle(RegionBrush, RegionPen,
                new Rect(x, y, widht, height));
        }
    }
}
