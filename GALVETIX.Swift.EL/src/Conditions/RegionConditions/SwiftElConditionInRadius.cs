using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions
{
    /// <summary>
    ///     Check for the current coordinates are in the radius
    /// </summary>
    [ElGroup(Attributes.ElGroup.Conditions, Attributes.ElGroup.ConditionsForRegions)]
    [ElItemLocalization(Attributes.ElCulture.En, "If the current position located within radius from point", "Within the radius")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Если текущие координаты находятся в радиусе от точки", "В радиусе")]
    [XmlType(TypeName = "If_Radius_In")]
    public class SwiftElConditionInRadius : SwiftElConditionRadius
    {
        /// <summary>
        ///     Building a class condition for circular region
        /// </summary>
        public SwiftElConditionInRadius() : base(SwiftConditionID.InRadius)
        {
        }
    }
}
