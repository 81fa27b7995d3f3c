using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects.Geo
{
    /// <summary>
    /// A geographic point in degrees: latitude -90..90, longitude -180..180.
    /// </summary>
    public class SwiftGeoPoint : INotifyPropertyChanged
    {
        private double m_latitude;
        private double m_longitude;

        public SwiftGeoPoint()
        {
        }

        public SwiftGeoPoint(double latitude, double longitude)
        {
            m_latitude = latitude;
            m_longitude = longitude;
        }

        /// <summary>
        /// Copies the two values; a null point throws NullReferenceException.
        /// </summary>
        public SwiftGeoPoint(SwiftGeoPoint point) : this(point.Latitude, point.Longitude)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [XmlAttribute]
        public double Latitude
        {
            get { return m_latitude; }
            // Values are stored without range checks; Validate reports out-of-range ones.
            set
            {
                m_latitude = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public double Longitude
        {
            get { return m_longitude; }
            set
            {
                m_longitude = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bounds are inclusive, so 90 and -180 pass. Both failures are reported, not just the
        /// first.
        /// </summary>
        public ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.Success);
            if (Latitude < -90 || Latitude > 90)
                result.NestedValidation(new ValidationPropertyInfo("Latitude", ValidationResults.Invalid, "Latitude must be -90 to 90"));
            if (Longitude < -180 || Longitude > 180)
                result.NestedValidation(new ValidationPropertyInfo("Longitude", ValidationResults.Invalid, "Longitude must be -180 to 180"));
            return result;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This uses the current culture, so the decimal separator may be a comma.
        /// </summary>
        public override string ToString() => $"{Latitude}; {Longitude}";
    }
}
