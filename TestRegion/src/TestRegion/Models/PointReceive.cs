/*
 * Plain latitude/longitude record with an event flag and a name, built either empty or from a
 * GeoPoint.
 */
using GALVETIX.Map.Common.Geometric;

namespace TestRegion.Models
{
    public class PointReceive
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool HasEvent { get; set; }
        public string Name { get; set; }

        public PointReceive()
        {

        }
        /// <summary>
        /// HasEvent takes the GeoPoint's IsDefined value; Name stays unset.
        /// </summary>
        public PointReceive(GeoPoint point)
        {
            Latitude = point.Latitude;
            Longitude = point.Longitude;
            HasEvent = point.IsDefined;
        }
    }
}
