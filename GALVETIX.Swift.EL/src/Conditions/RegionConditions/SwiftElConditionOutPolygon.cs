using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions
{
    /// <summary>
    ///     If the current position is outside of the polygon
    /// </summary>
    [ElGroup(Attributes.ElGroup.Conditions, Attributes.ElGroup.ConditionsForRegions)]
    [XmlType(TypeName = "If_Polygon_Out")]
    public class SwiftElConditionOutPolygon : SwiftElConditionPolygon
    {
        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionOutPolygon"/>
        /// </summary>
        public SwiftElConditionOutPolygon() : base(SwiftConditionID.OutPolygon)
        {
        }
    }
}
