/*
 * Describes the fifth-axle payload value for the CAN log module. It supplies the event type, the
 * unit text "kg" and default send settings: a threshold trigger with a Greater condition and a
 * threshold of 7000. Add creates one handler whose parser reads the " O" key as five decimal
 * characters.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// 5-th axle payload event
    /// </summary>
    [LocalizByResource("Axle5PayloadCanLogValue")]
    public class Axle5PayloadCanLogValue : CanLogNumberValue
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Axis5Payload;

        /// <summary>
        /// Zero means no extended subtype, so only CanLogEventType identifies this value.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription { get; } = "kg";

        public Axle5PayloadCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 7000;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }


        /// <summary>
        /// Appends the handler to the caller's collection before attaching its parser, then returns
        /// that same instance.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var axle5PayloadHandler = new SwiftElHandler() { Name = "Axle5PayloadHandler" };
            collection.Add(axle5PayloadHandler);
            AddParser(axle5PayloadHandler, " O", TPackAlgorithm.Dec_5Char);
            return axle5PayloadHandler;
        }

    }
}
