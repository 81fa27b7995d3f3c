/*
 * Defines the within-radius condition; the base renders the radius times 1000, then the centre's
 * latitude and longitude reduced to 24 bits each.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForRegions)]
	[ElItemLocalization(ElCulture.En, "If the current position located within radius from point", "Within the radius")]
	[ElItemLocalization(ElCulture.Ru, "Если текущие координаты находятся в радиусе от точки", "В радиусе")]
	[XmlType(TypeName = "If_Radius_In")]
	public class SwiftElConditionInRadius : SwiftElConditionRadius {
		#region Constructors

		/// <summary>
		/// The default region has radius 0.2 at 0,0, which renders as 200.
		/// </summary>
		public SwiftElConditionInRadius()
			: base(SwiftConditionID.InRadius) {}

		#endregion
	}
}
