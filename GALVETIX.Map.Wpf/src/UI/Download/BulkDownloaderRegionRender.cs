/*
 * Draws the task's download region as map custom content. Both Draw overloads ignore the extra
 * argument and pass the task's two corner coordinates to drawRegion.
 */
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
using System.Windows;
using System.Windows.Media;

namespace GALVETIX.Map.Wpf.UI.Download
{
	public class BulkDownloaderRegionRender :BulkDownloaderRenderBaseWpf, IMapCustomContent
	{
		public static Pen DefaultRegionPen { get; set; }

		public BulkDownloaderRegionRender(MapRender map, BulkDownloadsTask task) :base(map, task)
		{
			// Only the reference is copied here, so assigning a new DefaultRegionPen later changes
			// only renders created after that.
			RegionPen = DefaultRegionPen;
		}

		static BulkDownloaderRegionRender()
		{
			DefaultRegionPen = new Pen(Brushes.Yellow, 4);
			// Freezing makes the shared pen unmodifiable, which lets every instance share it and
			// lets WPF use it from any thread.
			DefaultRegionPen.Freeze();
		}

		#region IMapCustomContent Members

		public void Draw(MapRender mapRender, DrawingContext drawingContext)
		{
			drawRegion(mapRender, drawingContext, m_task.Latitude1, m_task.Longitude1, m_task.Latitude2, m_task.Longitude2);
		}

		public void Draw(MapRender mapRender, DrawingContext drawingContext, object obj)
		{
			drawRegion(mapRender, drawingContext, m_task.Latitude1, m_task.Longitude1, m_task.Latitude2, m_task.Longitude2);
		}

		#endregion
	}
}
