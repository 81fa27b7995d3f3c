using DevExpress.Xpf.Map;
using GALVETIX.Swift.DevExpressMapEditor.Implementation;
using Xunit;

namespace GALVETIX.Swift.DevExpressMapEditor.Tests
{
    public class GeoMathTests
    {
        /// <summary>
        /// As the editor sizes a radial region: the distance from the centre to the mouse is the
        /// radius in kilometres, which it keeps below 65.535 km.
        /// </summary>
        [Fact]
        public void The_radius_is_the_great_circle_distance_in_kilometres()
        {
            // One degree along a meridian is about 111.32 km.
            Assert.InRange(GeoMath.GetDistanceSphere(new GeoPoint(55, 37), new GeoPoint(56, 37)), 111.2, 111.4);

            // Along the 60th parallel a degree of longitude is about half as long: latitude and
            // longitude are each read as such.
            Assert.InRange(GeoMath.GetDistanceSphere(new GeoPoint(60, 10), new GeoPoint(60, 11)), 55.5, 55.8);

            // The short way across the 180th meridian, not round the world.
            Assert.InRange(GeoMath.GetDistanceSphere(new GeoPoint(0, 179.95), new GeoPoint(0, -179.95)), 11.0, 11.3);
        }
    }
}
