/*
 * Defines the border-crossing event over a named list of regions; the inherited logic checks each
 * name against the configuration and renders the set as a bit mask keyed by region index.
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
	/// <summary>
	/// The AllowInSwiftEventCollection attribute admits it to the region event handler collection,
	/// which the In and Out region conditions lack.
	/// </summary>
	[ElGroup(ElGroup.Events, ElGroup.RegionsEvents)]
	[ElItemLocalization(ElCulture.En, "When crossing the border region", "Regions crossing border")]
	[ElItemLocalization(ElCulture.Ru, "При пересечении границы региона", "Пересечение границ регионов")]
	[AllowInSwiftEventCollection(typeof (SwiftElRegionEventHandlersCollection))]
	[XmlType(TypeName = "If_Regions_CrossingBorder")]
	public class SwiftElConditionCrossingBorderRegions : SwiftElConditionRegions {
		#region Constructors

		public SwiftElConditionCrossingBorderRegions()
			: base(SwiftConditionID.CrossingBorderRegions) {}

		#endregion
	}
}
