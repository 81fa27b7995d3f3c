/*
 * Describes the axle 2 payload in kg as a standard CAN log number with no extended type. It
 * defaults to a greater-than-9000 threshold trigger and is read as a five-character decimal after
 * the tag " L".
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
	[LocalizByResource("Axle2PayloadCanLogValue")]
    public class Axle2PayloadCanLogValue : CanLogNumberValue
    {
        #region Properties/Info/Description/Caption (VISIBLE) 

        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Axis2Payload; }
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

		public Axle2PayloadCanLogValue()
		{
			m_divider = CanLogCapacityDivider.XXX00;
			Threshold = 9000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            // Set through the Trigger setter, so it is kept only if GetSupportedTriggers includes
            // ByValueThreshold; the change and timer triggers stay off.
            Trigger = SendTrigger.ByValueThreshold;
		}
		#endregion

		#region Methods/Functions (PRIVATE AND INTERNAL)

		internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
		{
            var axle2PayloadHandler = new SwiftElHandler { Name = "Axle2PayloadHandler" };
			collection.Add( axle2PayloadHandler );
			// No extra offset after the tag; the pooled threshold handler is named
			// Axis2PayloadThreshold.
			AddParser(axle2PayloadHandler, " L", GALVETIX.Swift.EL.Enums.TPackAlgorithm.Dec_5Char, 0);
			return axle2PayloadHandler;
		}
		#endregion
	}
}
