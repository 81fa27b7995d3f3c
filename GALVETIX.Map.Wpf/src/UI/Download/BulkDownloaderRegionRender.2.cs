/*
 * Draws a bulk download task's region on the map as custom content, as the rectangle between the
 * task's two latitude and longitude corners. Every instance starts with a shared yellow pen four
 * units wide. Its selection and editing members are empty; IsEdit is always false and Capture
 * always returns null.
 */
using System.Windows.Media;
using System.Windows.Controls;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using GALVETIX.Map.Common.Geometric;

namespace GALVETIX.Map.Wpf.UI.Download
{
    public class BulkDownloaderRegionRender : BulkDownloaderRenderBaseWpf, IMapCustomContent
    {
        public static Pen DefaultRegionPen { get; set; }
        static BulkDownloaderRegionRender()
        {
            // Freeze makes the shared pen read-only, so all renders can reuse it.
            DefaultRegionPen = new Pen(Brushes.Yellow, 4);
            DefaultRegionPen.Freeze();
        }
        public void Select(int index)
        {
        }
        public void Create(string name)
        {

        }
        public void Clear(int index)
        {
        }
        public void Edit()
        {

        }
        public virtual string GetName()
        {
            return "";
        }
        public BulkDownloaderRegionRender(MapRender map, BulkDownloadsTask task) : base(map, task)
        {
            // The pen is read once here, so later changes to DefaultRegionPen only reach instances
            // created afterward.
            RegionPen = DefaultRegionPen;
        }

        public void Draw(MapRender mapRender, DrawingContext drawingContext, Canvas root)
        {
            // The canvas argument is ignored; only the task's two corners are passed to
            // drawRegion.
            drawRegion(mapRender, drawingContext, this.m_task.Latitude1, this.m_task.Longitude1, this.m_task.Latitude2, this.m_task.Longitude2);
        }

        public void Clear() 
        {
        }

        public bool IsEdit 
        {
            get
            {
                return false;
            }
        }

        public EllipseGeometry Capture(TilePointInt grPoint)
        {
            return null;
        }
    }

}
