using DevExpress.Xpf.Map;
using GALVETIX.Map.Common.Tiles;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation
{
    /// <summary>
    /// Distances between map points, as the editor sizes radial regions by them.
    /// </summary>
    public static class GeoMath
    {
        /// <summary>
        /// Great-circle distance in kilometres between two points, on the sphere of the map library
        /// (<see cref="TilesCalculator.CalculateDistance"/>).
        /// </summary>
        public static double GetDistanceSphere(GeoPoint point1, GeoPoint point2)
        {
            return TilesCalculator.CalculateDistance(point1.Latitude, point1.Longitude,
                                                     point2.Latitude, point2.Longitude) / 1000.0;
        }
    }
}
