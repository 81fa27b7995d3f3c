using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions
{
    /// <summary>
    ///     An integral part of the conditions for cyclic areas
    /// </summary>    
    public abstract class SwiftElConditionRadius : SwiftElConditionBase
    {
        #region Protected constructors

        /// <summary>
        ///     Building a class for circular condition regions on condition ID
        /// </summary>
        protected SwiftElConditionRadius(SwiftConditionID condition) : base(condition)
        {
        }
        #endregion

        #region property Radium Region Name

        private string m_radialRegion = string.Empty;

        /// <summary>
        ///     Radial region name
        /// </summary>
        [XmlAttribute]
        [RadialRegionReference]
        public string Region
        {
            get => m_radialRegion;
            set
            {
                if (m_radialRegion == value || value == null)
                    return;
                m_radialRegion = value;

                OnPropertyChanged(nameof(Region));
                OnValidated(SwiftElValidationHelper.ValidateRadialRegionRef(this, nameof(Region), m_radialRegion));
            }
        }

        #endregion


        #region Private

        /// <summary>
        ///     Convert the point longitude to internal processed format
        /// </summary>
        /// <param name="l">longitude</param>
        /// <returns>Converted value</returns>
        public static Int32 RegionLon(double l)
        {
            // Maps plus or minus 180 degrees onto the signed 32-bit range, for example 90 degrees
            // becomes 1073741824.
            const double unitsPerDegree = 2147483648.0 / 180.0;

            // Exactly 180 degrees yields 2147483648, which does not fit in Int32, so the result of
            // the cast at that edge is not defined by the language.
            return (int)(l * unitsPerDegree);
        }

        /// <summary>
        ///     Convert the point latitude to internal processed format
        /// </summary>
        /// <param name="l">latitude</param>
        /// <returns>Converted value</returns>
        public static Int32 RegionLat(double l)
        {
            // Uses twice the longitude scale with sign and magnitude form: the magnitude is in the
            // low 31 bits and bit 31 carries the sign, so latitude 45 becomes 1073741824 and
            // latitude -45 becomes 0xC0000000.
            const double unitsPerDegree = 4294967296.0 / 180.0;

            // Negative latitudes are not stored as two's complement; the absolute value is scaled
            // and the top bit is ORed in separately.
            uint ret = l >= 0.0 ? (uint)(l * unitsPerDegree) : (uint)(-l * unitsPerDegree) | 0x80000000u;

            return (Int32)ret;
        }

        #endregion
        #region Override methods

        /// <summary>
        /// Rendering part. Used for binary serialization and data transfer for
        /// transfer settings.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <param name="islast">
        /// The islast.
        /// </param>
        public override void RenderParameters(Stream stream, bool islast)
        {
            var ch0 = (byte)ConditionID;

            if (!islast)
                ch0 |= (1 << 7); // c-xxxxxx is not the last condition in the list

            stream.WriteByte(ch0);

            var rgn = this.GetConfiguration().RadialRegions[Region];

            // The radius is scaled by 1000 and truncated, so 1.2345 is sent as 1234; negative or
            // very large radii wrap when cast to uint.
            SwiftFormatter.PackU32var(stream, (uint)(1000.0 * rgn.Radius));
            Int32 omegas_per_ulongind = RegionLon(rgn.CenterPoint.Longitude);
            Int32 omegas_per_ulatind = RegionLat(rgn.CenterPoint.Latitude);

            // Only the top 24 bits of each coordinate are sent, with the low byte dropped by the
            // shift; latitude goes out before longitude.
            SwiftFormatter.WriteBeUInt24(stream, (uint)((omegas_per_ulatind >> 8)));
            // The arithmetic shift keeps the sign of a negative longitude, and the cast plus the
            // 24-bit write keep only the low three bytes of the result.
            SwiftFormatter.WriteBeUInt24(stream, (uint)((omegas_per_ulongind >> 8)));
        }

        /// <summary>
        /// Check the integrity
        /// </summary>    
        /// <returns>Result of check in the format Failure / Success + debug information (string)</returns>
        public override ValidationObjectInfo Validate()
        {
            var res = base.Validate();
            res.NestedValidation(SwiftElValidationHelper.ValidateRadialRegionRef(this, nameof(Region), m_radialRegion));

            return res;
        }

        #endregion
    }
}
