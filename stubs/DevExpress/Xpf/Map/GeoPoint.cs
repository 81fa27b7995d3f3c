// Stand-in for the DevExpress WPF map control (no registry serves it): a geographic point in
// degrees. X is the longitude, Y the latitude. Two points are equal when their coordinates are, so a
// point list finds and removes a point by its place.
using DevExpress.Map;

namespace DevExpress.Xpf.Map
{
    public class GeoPoint : CoordPoint
    {
        public GeoPoint()
        {
        }

        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public override double GetX()
        {
            return Longitude;
        }

        public override double GetY()
        {
            return Latitude;
        }

        public override bool Equals(object obj)
        {
            var other = obj as GeoPoint;
            return other != null && other.Latitude == Latitude && other.Longitude == Longitude;
        }

        public override int GetHashCode()
        {
            return Latitude.GetHashCode() ^ Longitude.GetHashCode();
        }
    }
}
