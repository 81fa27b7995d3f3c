/*
 * Defines the border-crossing event whose regions come from the user variable named by Mask;
 * render writes the header with 0x20 set, then the variable's enum value.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	[ElGroup(ElGroup.Events, ElGroup.RegionsEvents)]
	[ElItemLocalization(ElCulture.En, "When crossing borders regions specified in the mask regions")]
	[ElItemLocalization(ElCulture.Ru, "При пересечении границ регионов, указанных в маске регионов")]
	[AllowInSwiftEventCollection(typeof (SwiftElRegionEventHandlersCollection))]
	[XmlType(TypeName = "If_Regions_CrossingBorder_Mask")]
	public class SwiftElConditionCrossingBorderRegionsGVar : SwiftElConditionRegionsGVar {
		#region Constructors

		/// <summary>
		/// No validation is added for Mask, which defaults to UserVariable1 when left unset.
		/// </summary>
		public SwiftElConditionCrossingBorderRegionsGVar()
			: base(SwiftConditionID.CrossingBorderRegions) {}

		#endregion
	}
}
