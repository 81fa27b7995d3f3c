/*
 * Tests CpsRegion geometry on small hand-made regions: circles given by centre and radius, and
 * squares made by square. Distances are measured with GeoHelper.CalcDelta, and the corners of the
 * zoom box are compared with the regions' extremes in degrees. The polygon checks cover a point
 * inside and outside, and edges that cross, lie inside, end on a corner or pass by.
 */
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Common.Helpers;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Swift.WpfControls.Map;
using Xunit;

namespace GALVETIX.Swift.WpfControls.Tests
{
    /// <summary>
    /// What the region map's overlap check, selection and zoom rest on: a circle as a polygon on
    /// its rim, a point in a region, an edge against a polygon, the box around all regions.
    /// </summary>
    public class RegionGeometryTests
    {
        /// <summary>
        /// Corners of a square of size degrees, starting at the south-west corner and going east,
        /// north, then west. Latitude comes first in each GeoPoint.
        /// </summary>
        private static CpsRegion square(double south, double west, double size)
        {
            var region = new CpsRegion();
            region.Points.AddRange(new[]
            {
                new GeoPoint(south, west), new GeoPoint(south, west + size),
                new GeoPoint(south + size, west + size), new GeoPoint(south + size, west)
            });
            return region;
        }

        [Fact]
        public void A_circle_turned_polygon_lies_on_its_rim()
        {
            var circle = new CpsRegion(new GeoPoint(55.75, 37.61), 2);

            CpsRegion polygon = circle.ConvertToPolygon(24);

            Assert.Equal(24, polygon.Points.Count);
            // Each of the 24 vertices lies within 1% of the radius 2 from the centre, measured by
            // CalcDelta in the radius's unit.
            Assert.All(polygon.Points, p => Assert.InRange(GeoHelper.CalcDelta(55.75, 37.61, p.Latitude, p.Longitude), 1.98, 2.02));
            // A point 0.01 degree of latitude north of the centre is inside, and one 0.05 degree
            // north is outside.
            Assert.True(circle.IsInRegion(new GeoPoint(55.76, 37.61)));
            Assert.False(circle.IsInRegion(new GeoPoint(55.80, 37.61)));
        }

        [Fact]
        public void Edges_that_cross_touch_or_lie_inside_a_polygon_meet_it()
        {
            CpsRegion area = square(10, 10, 1);

            // (10.5, 10.5) is the square's middle, and (11.5, 10.5) lies half a degree north of
            // the square.
            Assert.True(area.IsInRegion(new GeoPoint(10.5, 10.5)));
            Assert.False(area.IsInRegion(new GeoPoint(11.5, 10.5)));
            // Crossing the polygon from outside to outside.
            Assert.True(CpsRegion.IsIntersectLinePolygon(area, new GeoPoint(10.5, 9), new GeoPoint(10.5, 12)));
            // Wholly inside.
            Assert.True(CpsRegion.IsIntersectLinePolygon(area, new GeoPoint(10.2, 10.2), new GeoPoint(10.8, 10.8)));
            // Ending on a corner.
            Assert.True(CpsRegion.IsIntersectLinePolygon(area, new GeoPoint(9, 9), new GeoPoint(10, 10)));
            // Passing by.
            Assert.False(CpsRegion.IsIntersectLinePolygon(area, new GeoPoint(12, 9), new GeoPoint(12, 12)));
        }

        [Fact]
        public void The_zoom_box_holds_every_region_with_the_circles_radius()
        {
            // 111.32 is taken as about one degree in the radius's unit, so this circle reaches
            // about -1 degree south and west, as the box asserts below expect.
            var circle = new CpsRegion(new GeoPoint(0, 0), 111.32);
            CpsRegion area = square(5, 5, 1);

            CpsRegion box = CpsRegion.GetSuperRegion(new List<CpsRegion> { circle, area });

            // North-west, north-east, south-east, south-west.
            Assert.Equal(4, box.Points.Count);
            // North and east come from the square's far edges, 5 + 1 = 6, while south and west
            // come from the circle's rim near -1.
            Assert.Equal(6, box.Points[0].Latitude, 6);
            Assert.Equal(6, box.Points[1].Longitude, 6);
            Assert.InRange(box.Points[2].Latitude, -1.01, -0.99);
            Assert.InRange(box.Points[3].Longitude, -1.01, -0.99);
            // An empty list gives a box with no points.
            Assert.Empty(CpsRegion.GetSuperRegion(new List<CpsRegion>()).Points);
        }
    }
}
