/*
 * Wraps an in or out region test that names a region instead of choosing its shape. At render time
 * it looks the name up among the configuration's radial regions, then among its polygonal ones,
 * and hands off to the matching radius or polygon condition. The region name is checked against
 * the configuration whenever it changes and again on Validate. As with the other wrappers, the
 * concrete condition gets this object's parent and writes the bytes itself.
 */
namespace GALVETIX.Swift.EL.Extentions
{
    using Attributes;
    using Attributes.References;
    using Conditions;
    using Conditions.RegionConditions;
    using Objects;
    using Objects.Exceptions;
    using Objects.Exceptions.RenderExceptions;
    using Objects.Geo;
    using Objects.Validation;

    using Ionic.Zip;

    using System;
    using System.Linq;
    using System.IO;
    using System.Xml.Serialization;

    [ElItemLocalization(ElCulture.En, "[CPS] Region Condition", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "RegionCondition")]
    public class SwiftElConditionRegion : SwiftElCondition
    {
        private string m_region = string.Empty;
        private RegionConditions m_condition;

        #region Propertyes  ********************************************************************

        [XmlAttribute]
        [RegionReference]
        public string Region
        {
            get { return m_region; }
            set
            {
                if (m_region != value)
                {
                    m_region = value;
                    OnPropertyChanged("Region");
                    // The reference check runs only on a real change, so assigning the same name
                    // again does not revalidate.
                    OnValidated(SwiftElValidationHelper.ValidateRegionRef(this, "Region", m_region));
                }
            }
        }

        [XmlAttribute]
        public RegionConditions Condition
        {
            get { return m_condition; }
            set
            {
                if (m_condition != value)
                {
                    m_condition = value;
                    OnPropertyChanged("Condition");
                }
            }
        }

        #endregion
        #region Methods    ********************************************************************

        /// <summary>
        /// True if at least one radial region has exactly this name. string.Equals is ordinal and
        /// case-sensitive, so "Zone" does not match "zone".
        /// </summary>
        private bool IsRadial()
        {
            var c = this.GetConfiguration();
            return c.RadialRegions.Count(r => r.Name.Equals(m_region)) > 0;
        }

        /// <summary>
        /// Applies the same exact-name test to the polygonal regions.
        /// </summary>
        private bool IsPolygonal()
        {
            var c = this.GetConfiguration();
            return c.PolygonalRegions.Count(r => r.Name.Equals(m_region)) > 0;
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            SwiftElCondition condition;
            // Radial regions are tried first, so a name found in both lists always renders as a
            // radius condition. A name found in neither list throws WrongReferenceRenderException
            // before any byte is written. Example: Region "A", found only among the polygonal
            // regions, with Condition Out yields SwiftElConditionOutPolygon.
            if (IsRadial())
            {
                // Only In and Out are rendered on either branch; any other value throws.
                switch (m_condition)
                {
                    case RegionConditions.In:
                        condition = new SwiftElConditionInRadius { Region = m_region };
                        break;
                    case RegionConditions.Out:
                        condition = new SwiftElConditionOutRadius { Region = m_region };
                        break;

                    default:
                        throw new InvalidPropertyRenderException(this, "Condition", string.Format("Invalid value {0}.", m_condition));
                }
            }
            else if (IsPolygonal())
            {
                switch (m_condition)
                {
                    case RegionConditions.In:
                        condition = new SwiftElConditionInPolygon { Region = m_region };
                        break;
                    case RegionConditions.Out:
                        condition = new SwiftElConditionOutPolygon { Region = m_region };
                        break;

                    default:
                        throw new InvalidPropertyRenderException(this, "Condition", string.Format("Invalid value {0}.", m_condition));
                }
            }
            else
                throw new WrongReferenceRenderException(this, "Region \"" + m_region + "\" not found");

            // The chosen condition is a new object, so it takes this object's parent before
            // writing.
            condition.SetParent(GetParent());
            condition.RenderParameters(stream, islast);
        }

        public override ValidationObjectInfo Validate()
        {
            var vInfo = base.Validate();
            vInfo.NestedValidation(SwiftElValidationHelper.ValidateRegionRef(this, "Region", m_region));
            return vInfo;
        }
        #endregion
    }
}
