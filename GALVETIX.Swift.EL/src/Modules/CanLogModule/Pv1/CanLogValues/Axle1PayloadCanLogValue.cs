/*
 * Configures the CAN log entry for the first axle's payload as a number value that is reported
 * against a threshold. The constructor sets the starting divider, a threshold of 9000 compared
 * with Greater, and the ByValueThreshold trigger. Add creates one named handler, places it in the
 * caller's collection, and passes it with dataHandler to the inherited AddParser.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class Axle1PayloadCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Constructors -------------------------------- */
        public Axle1PayloadCanLogValue()
        {
            // These are construction-time defaults, so any later assignment to the same members
            // replaces them.
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 9000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "kg";

        /* ----------------------------------  -------------------------------- */
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Axis1Payload;
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // A new handler is built on every call, so calling Add twice puts two handlers with
            // the same name into the collection.
            var axlePayloadFlagsHandler = new SwiftElHandler { Name = "Axle1PayloadHandler" };
            collection.Add(axlePayloadFlagsHandler);
            // ' K' is the marker for axle 1. The other axle payload classes pass ' L' through '
            // O', all with the same Dec_5Char packing.
            AddParser(dataHandler, axlePayloadFlagsHandler, " K", TPackAlgorithm.Dec_5Char);
        }
    }
}
