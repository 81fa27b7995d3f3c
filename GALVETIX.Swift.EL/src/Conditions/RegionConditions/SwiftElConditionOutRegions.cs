/*
 * Defines the outside-region test over listed regions, with the same name validation and mask
 * rendering as the in-region condition.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions {
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForRegions)]
	[ElItemLocalization(ElCulture.En, "If the current position not located in the region", "Outside region")]
	[ElItemLocalization(ElCulture.Ru, "Если текущие координаты НЕ находятся в регионе", "Вне региона")]
	[XmlType(TypeName = "If_Regions_Out")]
	public class SwiftElConditionOutRegions : SwiftElConditionRegions {
		#region Constructors

		/// <summary>
		/// Only the OutRegions ID distinguishes its rendered bytes from the in-region condition
		/// with the same list.
		/// </summary>
		public SwiftElConditionOutRegions()
			: base(SwiftConditionID.OutRegions) {}

		#endregion
	}
}
