using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Common.Tiles.Loading;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    /// <summary>
    /// What the map control of the map library (001) asks of its render when the mouse drags or
    /// wheels over it, and the rectangle its bulk download overlay draws.
    /// </summary>
    public class MapViewTests
    {
        private static MapRenderBase render()
        {
            var result = new MapRenderBase();
            result.Centre.ControlWidth = 512;
            result.Centre.ControlHeight = 512;
            result.SetPosition(6, 48.137, 11.575);
            result.Centre.Calculate();
            return result;
        }

        private static void assertAt(MapRenderBase map, GeoPoint point, int x, int y)
        {
            map.Centre.Calculate();
            TilePointInt pixel = map.GeoToPoint(point);
            Assert.InRange(pixel.X, x - 1, x + 1);
            Assert.InRange(pixel.Y, y - 1, y + 1);
        }

        [Fact]
        public void Dragging_moves_the_map_with_the_mouse_and_the_wheel_zooms_about_the_cursor()
        {
            MapRenderBase map = render();

            // A drag of 100 px right and 40 px down brings the point 100 px left of and 40 px
            // above the centre to the centre.
            GeoPoint dragged = map.PointToGeo(156, 216);
            map.MoveMap(100, 40);
            assertAt(map, dragged, 256, 256);

            GeoPoint underCursor = map.PointToGeo(400, 100);
            map.ZoomToXY(map.Zoom + 1, 400, 100);
            Assert.Equal(7, map.Zoom);
            assertAt(map, underCursor, 400, 100);
        }

        private class RegionOverlay : BulkDownloaderRenderBase
        {
            public double X, Y, Width, Height;

            public RegionOverlay(MapRenderBase map, BulkDownloadsTask task)
                : base(map, task)
            {
            }

            public void Draw()
            {
                drawRegion(m_map, null, m_task.Latitude1, m_task.Longitude1, m_task.Latitude2, m_task.Longitude2);
            }

            protected override void drawRectangle(object drawing, double x, double y, double widht, double height)
            {
                X = x;
                Y = y;
                Width = widht;
                Height = height;
            }
        }

        [Fact]
        public void The_download_overlay_covers_the_box_between_its_corners()
        {
            MapRenderBase map = render();
            var task = new BulkDownloadsTask(map);
            // South-east corner first: the rectangle is the same either way.
            task.SetRegion(12.0, 11.0, 47.5, 48.5);
            var overlay = new RegionOverlay(map, task);

            overlay.Draw();

            TilePointInt northWest = map.GeoToPoint(48.5, 11.0);
            TilePointInt southEast = map.GeoToPoint(47.5, 12.0);
            Assert.InRange(overlay.X, northWest.X - 1, northWest.X + 1);
            Assert.InRange(overlay.Y, northWest.Y - 1, northWest.Y + 1);
            Assert.InRange(overlay.X + overlay.Width, southEast.X - 1, southEast.X + 1);
            Assert.InRange(overlay.Y + overlay.Height, southEast.Y - 1, southEast.Y + 1);
        }
    }
}
