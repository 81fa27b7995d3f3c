/*
 * Defines the outside-radius condition, encoded like the within-radius one except for the
 * OutRadius ID in the header byte.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForRegions)]
	[ElItemLocalization(ElCulture.En, "If the current position located outside the radius from the point", "Outside the radius")]
	[ElItemLocalization(ElCulture.Ru, "Если текущие координаты находятся вне радиуса", "Вне радиуса")]
	[XmlType(TypeName = "If_Radius_Out")]
	public class SwiftElConditionOutRadius : SwiftElConditionRadius {
		#region Constructors

		/// <summary>
		/// A radius of 0.0005 truncates to 0 when scaled by 1000.
		/// </summary>
		public SwiftElConditionOutRadius()
			: base(SwiftConditionID.OutRadius) {}

		#endregion
	}
}
