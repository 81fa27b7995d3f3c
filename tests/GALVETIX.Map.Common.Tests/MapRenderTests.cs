using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class MapRenderTests
    {
        private static MapRenderBase render(int zoom, double latitude, double longitude)
        {
            var result = new MapRenderBase();
            result.Centre.ControlWidth = 512;
            result.Centre.ControlHeight = 512;
            result.SetPosition(zoom, latitude, longitude);
            result.Centre.Calculate();
            return result;
        }

        [Fact]
        public void A_geo_point_maps_to_a_pixel_and_back_at_a_zoom()
        {
            MapRenderBase map = render(1, 0, 0);

            // At zoom 1 the world is 512 px wide, centred on the control: 90°E is a quarter of it
            // right of the centre.
            TilePointInt pixel = map.GeoToPoint(0, 90);
            Assert.Equal(384, pixel.X);
            Assert.Equal(256, pixel.Y);

            map = render(12, 48.137, 11.575);
            TilePointInt munich = map.GeoToPoint(48.2, 11.6);
            GeoPoint back = map.PointToGeo(munich.X, munich.Y);
            Assert.True(back.IsDefined);
            // One pixel at zoom 12 is about 0.0003° of longitude.
            Assert.Equal(48.2, back.Latitude, 3);
            Assert.Equal(11.6, back.Longitude, 3);
        }

        [Fact]
        public void A_pixel_beyond_the_mercator_world_gives_an_undefined_point()
        {
            MapRenderBase map = render(0, 0, 0);

            // At zoom 0 the 256 px world sits in the middle of the 512 px control, from y 128;
            // its top rows are the 85th parallel.
            Assert.False(map.PointToGeo(256, 120).IsDefined);
            Assert.True(map.PointToGeo(256, 136).IsDefined);
        }
    }
}
