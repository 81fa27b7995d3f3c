/*
 * Defines the in-region test whose mask lives in a user variable; it renders as the InRegions
 * header with 0x20 set, plus the packed enum value.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForRegions)]
	[ElItemLocalization(ElCulture.En, "If the current coordinates are located in the regions specified in the mask regions")]
	[ElItemLocalization(ElCulture.Ru, "Если текущие координаты находятся в регионах, указанных в маске регионов")]
	[XmlType(TypeName = "If_Regions_In_Mask")]
	public class SwiftElConditionInRegionsGVar : SwiftElConditionRegionsGVar {
		#region Constructors

		/// <summary>
		/// There is no Regions list here, so an empty selection cannot make render fail.
		/// </summary>
		public SwiftElConditionInRegionsGVar()
			: base(SwiftConditionID.InRegions) {}

		#endregion
	}
}
