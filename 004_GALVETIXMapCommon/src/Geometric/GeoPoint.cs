namespace GALVETIX.Map.Common.Geometric
{
    /// <summary>
    /// A geographic position in degrees. The parameterless constructor gives an undefined point
    /// (IsDefined false), which the map returns for a screen position outside the world.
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

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsDefined { get; set; }
    }
}
