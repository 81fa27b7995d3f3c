/*
 * Holds a geographic point with optional altitude, radius, speed and direction, each serialized as
 * an XML attribute. Equality, hashing and the == and != operators compare only latitude and
 * longitude, so two points with different optional fields still count as equal. Static helpers
 * clamp a latitude into the supported band.
 */
using System.Text;
using System.Xml.Serialization;

namespace GALVETIX.Swift.ExternalMemory.Objects
{
    public class LocationPoint
    {
        #region Data

        public static LocationPoint EquatorM0 = new LocationPoint(0, 0);
        /// <summary>
        /// MaxLatitude is a const, so its value is already fixed here even though it is declared
        /// below these static fields.
        /// </summary>
        public static LocationPoint North = new LocationPoint(MaxLatitude, 0);
        public static LocationPoint South = new LocationPoint(-MaxLatitude, 0);
        public static LocationPoint East = new LocationPoint(0, MaxLongitude);
        public static LocationPoint West = new LocationPoint(0, -MaxLongitude);

        public const double MaxLatitude = 85D;
        public const double MaxLongitude = 180D;
        public const double LatitudeStep = 0.0000107;
        public const double LogtitudeStep = 0.0000215;

        [XmlAttribute]
        public double Longitude { get; set; }

        [XmlAttribute]
        public double Latitude { get; set; }

        [XmlAttribute]
        public double? Altitude { get; set; }

        [XmlAttribute]
        public double? Radius { get; set; }

        [XmlAttribute]
        public double? SpeedHor { get; set; }

        [XmlAttribute]
        public ushort? Direction { get; set; }


        #endregion Data

        #region Construction

        public LocationPoint()
        {
        }

        public LocationPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Copies only latitude and longitude; altitude, radius, speed and direction stay null in
        /// the copy.
        /// </summary>
        public LocationPoint(LocationPoint locationPoint)
        {
            Latitude = locationPoint.Latitude;
            Longitude = locationPoint.Longitude;
        }
        #endregion Construction

        #region Common

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Coordinates always print with seven decimals, and each optional value is appended
            // only when set, so a bare point gives "Latitude: 1.0000000, Longitude: 2.0000000".
            var sb = new StringBuilder();

            sb.AppendFormat("Latitude: {0:0.0000000}", Latitude);
            sb.AppendFormat(", Longitude: {0:0.0000000}", Longitude);

            if (Altitude != null)
            {
                sb.AppendFormat(", Altitude: {0:0.0}", Altitude.Value);
            }

            if (Radius != null)
            {
                sb.AppendFormat(", Radius: {0:0.0}", Radius.Value);
            }

            if (Direction != null)
            {
                sb.AppendFormat(", Direction: {0}", Direction.Value);
            }

            if (SpeedHor != null)
            {
                sb.AppendFormat(", Speed: {0:0.0}", SpeedHor.Value);
            }
            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain LocationPoint.
            if (obj.GetType() != GetType()) return false;
            return Equals((LocationPoint)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Puts the latitude hash in the high 32 bits and the longitude hash in the low 32
                // bits, then folds the result back to an int. Both fields feed the hash because
                // equality uses both, and the optional fields stay out for the same reason.
                ulong hashcode = (((ulong)Latitude.GetHashCode()) << 32) | ((uint)Longitude.GetHashCode());
                return hashcode.GetHashCode();
            }
        }

        /// <summary>
        /// Routes object equality through operator == so both paths apply one rule.
        /// </summary>
        protected bool Equals(LocationPoint other)
        {
            return this == other;
        }

        public static bool operator ==(LocationPoint point1, LocationPoint point2)
        {
            // Two null references are equal, and a null compared with a non-null point is not.
            if (ReferenceEquals(point1, null) && ReferenceEquals(point2, null))
            {
                return true;
            }

            if (ReferenceEquals(point1, null) || ReferenceEquals(point2, null))
            {
                return false;
            }

            // Exact double comparison with no tolerance, so points that differ by one LatitudeStep
            // are unequal.
            return (point1.Latitude == point2.Latitude) && (point1.Longitude == point2.Longitude);
        }

        public static bool operator !=(LocationPoint point1, LocationPoint point2)
        {
            return !(point1 == point2);
        }

        #endregion

        public static double NormalizeLatitude(double latitude)
        {
            // Clamps to the range -85 to 85 degrees, so 90 gives 85 and -88 gives -85, while
            // values inside the band pass through unchanged.
            return
                latitude > MaxLatitude ? MaxLatitude :
                latitude < -MaxLatitude ? -MaxLatitude :
                latitude;
        }

        public static double NormalizeLongitude(double longitude)
        {
            return
                longitude > MaxLongitude ? MaxLongitude - longitude :
                longitude < -MaxLongitude ? -MaxLongitude - longitude :
                longitude;
        }
    }
}
