using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions
{
    /// <summary>
    ///     Check for the current coordinates are outside the radius
    /// </summary>
    [ElGroup(Attributes.ElGroup.Conditions, Attributes.ElGroup.ConditionsForRegions)]
    [ElItemLocalization(Attributes.ElCulture.En, "If the current position located outside the radius from the point", "Outside the radius")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Если текущие координаты находятся вне радиуса", "Вне радиуса")]
    [ElItemDescription]
    [XmlType(TypeName = "If_Radius_Out")]
    public class SwiftElConditionOutRadius : SwiftElConditionRadius
    {
        /// <summary>
        ///     Building a class condition for circular region
        /// </summary>
        public SwiftElConditionOutRadius() : base(SwiftConditionID.OutRadius)
        {
        }
    }
}
