/*
 * Describes the axle 3 payload in kg as a standard CAN log number with no extended type. It
 * defaults to a greater-than-7000 threshold trigger and is read as a five-character decimal after
 * the tag " M".
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
	[LocalizByResource("Axle3PayloadCanLogValue")]
	public class Axle3PayloadCanLogValue: CanLogNumberValue
	{
		
		#region Properties/Info/Description/Caption (VISIBLE) 

		internal override CanLogEventTypes CanLogEventType
		{
			get { return CanLogEventTypes.Axis3Payload; }
		}

		internal override CanLogEventExtendedTypes CanLogExtededEventType
		{
			get { return default(CanLogEventExtendedTypes); }
		}

		public override string DividerDescription
		{
			get { return "kg"; }
		}

		#endregion


		#region Constructor

		 public Axle3PayloadCanLogValue()
		{
			m_divider = CanLogCapacityDivider.XXX00;
			Threshold = 7000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            // Set through the Trigger setter, so it is kept only if GetSupportedTriggers allows
            // it; the change and timer triggers stay off.
            Trigger = SendTrigger.ByValueThreshold;
		}
		#endregion

		#region Methods/Functions (PRIVATE AND INTERNAL)

		internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
		{
            var axle3PayloadHandler = new SwiftElHandler { Name = "Axle3PayloadHandler" };
			collection.Add( axle3PayloadHandler );
			// No offset after the tag; the pooled threshold handler is named
			// Axis3PayloadThreshold.
			AddParser(axle3PayloadHandler, " M", GALVETIX.Swift.EL.Enums.TPackAlgorithm.Dec_5Char, 0);
			return axle3PayloadHandler;
		}
		#endregion
	}
}
