/*
 * Defines the region-leaving event; each region name must pass name syntax and configuration
 * lookup, and render fails if none are listed.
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
	[ElItemLocalization(ElCulture.En, "When leaving the region", "Regions leaving")]
	[ElItemLocalization(ElCulture.Ru, "При выходе из региона", "Выход из регионов")]
	[AllowInSwiftEventCollection(typeof(SwiftElRegionEventHandlersCollection))]
	[XmlType(TypeName = "If_Regions_Leaving")]
	public class SwiftElConditionLeavingRegions : SwiftElConditionRegions {
		#region Constructors
		
		/// <summary>
		/// Uses LeavingRegions, the same ID as the mask-variable leaving class, so in the rendered
		/// stream only the 0x20 header bit tells them apart.
		/// </summary>
		public SwiftElConditionLeavingRegions()
			: base(SwiftConditionID.LeavingRegions) {}

		#endregion

	}
}
