using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Options;
using GALVETIX.Map.Common.Tiles;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class DistanceTests
    {
        /// <summary>
        /// The ruler as the map draws it: calc, then the length of its line and its label.
        /// </summary>
        private class Ruler : MapRulerBase
        {
            public Ruler(MapRenderBase mapRender)
                : base(mapRender)
            {
            }

            public string Measure(out double lineLength)
            {
                Assert.True(calc());
                lineLength = m_x2 - m_x1;
                return getText();
            }
        }

        private static MapRenderBase render(int zoom, MeasurementSystemsEnum system)
        {
            var result = new MapRenderBase();
            result.Flags.MeasurementSystem = system;
            result.Centre.ControlWidth = 800;
            result.Centre.ControlHeight = 600;
            result.SetPosition(zoom, 0, 0);
            result.Centre.Calculate();
            return result;
        }

        [Fact]
        public void The_odometer_adds_up_the_legs_of_its_route()
        {
            using (new InvariantCulture())
            {
                var odometer = new MapOdometerBase(render(5, MeasurementSystemsEnum.Metric));
                odometer.AddPoint(new GeoPoint(0, 0));
                odometer.AddPoint(new GeoPoint(0, 1));
                odometer.AddPoint(new GeoPoint(1, 1));

                // One degree along the equator or a meridian is about 111.32 km.
                Assert.InRange(odometer.Distance, 222400, 222900);
                Assert.Equal("222.639 km", odometer.Text);

                odometer.RemoveLastPoint();
                Assert.InRange(odometer.Distance, 111200, 111450);
                odometer.Reset();
                Assert.Equal(0, odometer.Distance);
            }
        }

        [Fact]
        public void The_ruler_shows_a_round_distance_and_a_line_of_that_length()
        {
            using (new InvariantCulture())
            {
                double length;
                // At zoom 10 near the equator a pixel is about 152.9 m, so the 110 px measured are
                // about 16.8 km, shown as 10 km on a line of about 65 px.
                Assert.Equal("10 km", new Ruler(render(10, MeasurementSystemsEnum.Metric)).Measure(out length));
                Assert.InRange(length, 64.5, 66.5);

                // 16.8 km is about 10.4 miles: 10 mi, a line of 16.09 km.
                Assert.Equal("10 mi", new Ruler(render(10, MeasurementSystemsEnum.US)).Measure(out length));
                Assert.InRange(length, 104.3, 106.3);
            }
        }

        [Fact]
        public void Short_rulers_are_in_meters_or_feet()
        {
            using (new InvariantCulture())
            {
                double length;
                // At zoom 16 the 110 px are about 263 m, or about 862 ft.
                Assert.Equal("200 m", new Ruler(render(16, MeasurementSystemsEnum.Metric)).Measure(out length));
                Assert.Equal("800 ft", new Ruler(render(16, MeasurementSystemsEnum.US)).Measure(out length));
            }
        }
    }
}
