using System;

namespace GALVETIX.Map.Common.Geometric
{
    /// <summary>
    /// A geographic position in degrees. The parameterless constructor gives an undefined point
    /// (IsDefined false), which the map returns for a screen position outside the world. Each point
    /// has its own Id, which follows it when it moves.
    /// </summary>
    public class GeoPoint
    {
        public GeoPoint()
        {
            IsDefined = false;
        }

        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            IsDefined = true;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsDefined { get; set; }

        /// <summary>
        /// Great-circle distance to the other point, in kilometres.
        /// </summary>
        public double DistanceTo(GeoPoint other)
        {
            return Tiles.TilesCalculator.CalculateDistance(Latitude, Longitude, other.Latitude, other.Longitude) / 1000;
        }

        /// <summary>
        /// True when both points are given and lie at the same position.
        /// </summary>
        public static bool IsSame(GeoPoint point1, GeoPoint point2)
        {
            return point1 != null && point2 != null && point1.Latitude == point2.Latitude && point1.Longitude == point2.Longitude;
        }

        /// <summary>
        /// A new point (with its own Id) at the same position.
        /// </summary>
        public GeoPoint Copy()
        {
            return new GeoPoint { Latitude = Latitude, Longitude = Longitude, IsDefined = IsDefined };
        }
    }
}
