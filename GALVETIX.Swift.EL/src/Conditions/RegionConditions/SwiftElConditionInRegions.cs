/*
 * Defines a plain condition testing the current position against a named list of regions, rendered
 * as a bit mask by configuration index.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions {
	/// <summary>
	/// It is grouped under conditions rather than events and lacks the attribute the region event
	/// classes use to join their handler collection.
	/// </summary>
	[ElGroup(ElGroup.Conditions, ElGroup.ConditionsForRegions)]
	[ElItemLocalization(ElCulture.En, "If the current position located in the region", "In region")]
	[ElItemLocalization(ElCulture.Ru, "Если текущие координаты находятся в регионе", "В регионе")]
	[XmlType(TypeName = "If_Regions_In")]
	public class SwiftElConditionInRegions : SwiftElConditionRegions {
		#region Constructors

		public SwiftElConditionInRegions()
			: base(SwiftConditionID.InRegions) {}

		#endregion
	}
}
