/*
 * Defines the region-leaving event over a mask held in a user variable; Mask defaults to
 * UserVariable1, and each change to it raises a property change but no revalidation.
 */
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	/// <summary>
	/// The event-collection attribute puts it in the same region handler collection as the
	/// list-based leaving class.
	/// </summary>
	[ElGroup(ElGroup.Events, ElGroup.RegionsEvents)]
	[ElItemLocalization(ElCulture.En, "When exiting from the regions specified in the mask regions")]
	[ElItemLocalization(ElCulture.Ru, "При выходе из регионов, указанных в маске регионов")]
	[AllowInSwiftEventCollection(typeof(SwiftElRegionEventHandlersCollection))]
	[XmlType(TypeName = "If_Regions_Leaving_Mask")]
	public class SwiftElConditionLeavingRegionsGVar : SwiftElConditionRegionsGVar {
		#region Constructors
		
		public SwiftElConditionLeavingRegionsGVar()
			: base(SwiftConditionID.LeavingRegions) {}

		#endregion
	}
}
