using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions
{
    /// <summary>
    ///     The base class for conditions with polygonal region
    /// </summary>
    [XmlInclude(typeof(SwiftElConditionInPolygon))]
    [XmlInclude(typeof(SwiftElConditionOutPolygon))]
    public abstract class SwiftElConditionPolygon : SwiftElConditionBase
    {
        #region Protected constructors

        /// <summary>
        ///     Building conditions for polygonal region
        /// </summary>
        /// <param name="condition">Condition Id</param>
        protected SwiftElConditionPolygon(SwiftConditionID condition) : base(condition)
        {
        }
        #endregion

        #region property Polygon Region Name 

        /// <summary>
        /// Starts empty rather than null, and the setter ignores null, so Region never returns
        /// null.
        /// </summary>
        private string m_region = string.Empty;

        /// <summary>
        ///     Polygonal region name
        /// </summary>
        [XmlAttribute]
        [PolygonalRegionReference]
        public string Region
        {
            get => m_region;
            set
            {
                // Skipping equal values avoids a change notification and a repeated reference
                // check when XML deserialization assigns the same name again.
                if (m_region == value || value == null)
                    return;
                m_region = value;

                OnPropertyChanged(nameof(Region));
                OnValidated(SwiftElValidationHelper.ValidatePolygonalRegionRef(this, nameof(Region), m_region));
            }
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
            // The low seven bits hold the condition ID; bit 7 says that another condition follows
            // in the same list.
            byte ch0 = (byte)ConditionID;
            if (!islast)
                ch0 |= 0x80; // c-xxxxxx if the current condition is not the last in the list
            
            stream.WriteByte(ch0);

            // Looks up the region by name at render time; a name that validation accepted can
            // still fail here if the region is removed from the configuration afterwards.
            var rgn = this.GetConfiguration().PolygonalRegions[Region];

            // The point count is written before the points so the reader knows how many coordinate
            // pairs to read.
            uint uncnt = (uint)rgn.GeoPoints.Count;

            Backbone.SwiftFormatter.PackU32var(stream, uncnt);
            rgn.Render(stream);
        }

        /// <summary>
        /// Check the integrity
        /// </summary>    
        /// <returns>Result of check in the format Failure / Success + debug information (string)</returns>
        public override ValidationObjectInfo Validate()
        {
            var res = base.Validate();
            res.NestedValidation(SwiftElValidationHelper.ValidatePolygonalRegionRef(this, nameof(Region), m_region));

            return res;
        }

        #endregion
    }
}
