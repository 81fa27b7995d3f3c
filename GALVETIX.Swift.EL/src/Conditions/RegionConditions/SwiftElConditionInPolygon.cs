using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions
{
    /// <summary>
    ///     If the current position is inside the polygon
    /// </summary>
    [ElGroup(Attributes.ElGroup.Conditions, Attributes.ElGroup.ConditionsForRegions)]
    [XmlType(TypeName = "If_Polygon_In")]
    public class SwiftElConditionInPolygon : SwiftElConditionPolygon
    {
        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionInPolygon"/>
        /// </summary>
        public SwiftElConditionInPolygon() : base(SwiftConditionID.InPolygon)
        {
        }
    }
}
