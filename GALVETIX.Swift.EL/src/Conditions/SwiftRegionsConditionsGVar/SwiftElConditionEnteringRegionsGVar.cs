/*
 * Defines the region-entering event with its mask taken from a user variable, so no configuration
 * lookup happens and render writes only the header byte and the enum value.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	/// <summary>
	/// Like the list-based entering class, it may sit in the region event handler collection, under
	/// its own XML type name.
	/// </summary>
	[ElGroup(ElGroup.Events, ElGroup.RegionsEvents)]
	[ElItemLocalization(ElCulture.En, "At the entrance to the regions specified in the mask regions")]
	[ElItemLocalization(ElCulture.Ru, "При входе в регионы, указанных в маске регионов")]
	[AllowInSwiftEventCollection(typeof (SwiftElRegionEventHandlersCollection))]
	[XmlType(TypeName = "If_Regions_Entering_Mask")]
	public class SwiftElConditionEnteringRegionsGVar : SwiftElConditionRegionsGVar {
		#region Constructors

		public SwiftElConditionEnteringRegionsGVar()
			: base(SwiftConditionID.EnteringRegions) {}

		#endregion
	}
}
