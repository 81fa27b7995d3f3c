/*
 * Defines the region-entering event over a list of region names, which the inherited render step
 * turns into a 32-bit mask with one bit per configured region index.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.RegionConditions {
	[ElGroup(ElGroup.Events, ElGroup.RegionsEvents)]
	[ElItemLocalization(ElCulture.En, "At the entrance to the region", "Regions entering")]
	[ElItemLocalization(ElCulture.Ru, "При входе в регион", "Вход в регионы")]
	[AllowInSwiftEventCollection(typeof (SwiftElRegionEventHandlersCollection))]
	[XmlType(TypeName = "If_Regions_Entering")]
	public class SwiftElConditionEnteringRegions : SwiftElConditionRegions {
		#region Constructors

		/// <summary>
		/// The ID passed here is written as the header byte; the mask-variable entering class
		/// reuses it and sets 0x20 instead.
		/// </summary>
		public SwiftElConditionEnteringRegions()
			: base(SwiftConditionID.EnteringRegions) {}

		#endregion
	}
}
