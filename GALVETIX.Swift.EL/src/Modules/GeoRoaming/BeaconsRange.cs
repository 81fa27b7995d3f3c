using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    /// <summary>
    /// A set of iBeacons by major and minor number: all zero is empty (no beacon), equal bounds
    /// one beacon, full bounds any beacon, otherwise a range.
    /// </summary>
    public class BeaconsRange : INotifyPropertyChanged
    {
        private ushort m_majorMinValue;
        private ushort m_majorMaxValue;
        private ushort m_minorMinValue;
        private ushort m_minorMaxValue;

        public event PropertyChangedEventHandler PropertyChanged;

        [XmlAttribute]
        public ushort MajorMinValue { get => m_majorMinValue; set { m_majorMinValue = value; OnPropertyChanged(); } }

        [XmlAttribute]
        public ushort MajorMaxValue { get => m_majorMaxValue; set { m_majorMaxValue = value; OnPropertyChanged(); } }

        [XmlAttribute]
        public ushort MinorMinValue { get => m_minorMinValue; set { m_minorMinValue = value; OnPropertyChanged(); } }

        [XmlAttribute]
        public ushort MinorMaxValue { get => m_minorMaxValue; set { m_minorMaxValue = value; OnPropertyChanged(); } }

        /// <summary>
        /// The object whose property holds this range.
        /// </summary>
        [XmlIgnore]
        public object Parent { get; private set; }

        public void SetParent(object parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// All four bounds zero means no beacon, so major 0 with minor 0 cannot be chosen as a
        /// single beacon.
        /// </summary>
        public bool IsEmpty() => m_majorMinValue == 0 && m_majorMaxValue == 0 && m_minorMinValue == 0 && m_minorMaxValue == 0;

        /// <summary>
        /// Full bounds are 0-65535 on both numbers. Such a range also passes IsRange, and Include
        /// then adds conditions that every 16-bit value meets.
        /// </summary>
        public bool IsAny() => m_majorMinValue == 0 && m_majorMaxValue == ushort.MaxValue && m_minorMinValue == 0 && m_minorMaxValue == ushort.MaxValue;

        public bool IsSingle() => !IsEmpty() && m_majorMinValue == m_majorMaxValue && m_minorMinValue == m_minorMaxValue;

        /// <summary>
        /// Inverted bounds fail here, so Include adds no condition for them; Validate reports them
        /// instead.
        /// </summary>
        public bool IsRange() => !IsEmpty() && !IsSingle() && m_majorMinValue <= m_majorMaxValue && m_minorMinValue <= m_minorMaxValue;

        /// <summary>
        /// Adds to handler the conditions that hold when the beacon (major, minor) is in the range.
        /// </summary>
        public void Include(SwiftElGlobalVariable major, SwiftElGlobalVariable minor, SwiftElHandler handler)
        {
            // An empty or inverted range adds nothing, which leaves the handler without any beacon
            // condition.
            if (IsSingle())
            {
                // A single beacon is matched by equality on the shared min and max values. The
                // ushort widens to uint without change.
                handler.SwiftConditions.Add(major.ElConEqual((uint)m_majorMinValue));
                handler.SwiftConditions.Add(minor.ElConEqual((uint)m_minorMinValue));
            }
            else if (IsRange())
            {
                handler.SwiftConditions.Add(major.ElConGreaterOrEqual((uint)m_majorMinValue));
                handler.SwiftConditions.Add(major.ElConLessOrEqual((uint)m_majorMaxValue));
                handler.SwiftConditions.Add(minor.ElConGreaterOrEqual((uint)m_minorMinValue));
                handler.SwiftConditions.Add(minor.ElConLessOrEqual((uint)m_minorMaxValue));
            }
        }

        /// <summary>
        /// Major 1 to 5 with any minor gives "1-5.0-65535".
        /// </summary>
        public string GetNameString() => $"{m_majorMinValue}-{m_majorMaxValue}.{m_minorMinValue}-{m_minorMaxValue}";

        public ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.Success);
            // Each inverted pair is reported on its Min property.
            if (m_majorMinValue > m_majorMaxValue)
                result.NestedValidation(new ValidationPropertyInfo(nameof(MajorMinValue), ValidationResults.Invalid, Properties.Resources.Validation_WrongValue));
            if (m_minorMinValue > m_minorMaxValue)
                result.NestedValidation(new ValidationPropertyInfo(nameof(MinorMinValue), ValidationResults.Invalid, Properties.Resources.Validation_WrongValue));
            return result;
        }

        /// <summary>
        /// The range check, for an owner that validates against a configuration.
        /// </summary>
        public ValidationObjectInfo Validate(Objects.SwiftElConfiguration configuration) => Validate();

        public override string ToString() => GetNameString();

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
