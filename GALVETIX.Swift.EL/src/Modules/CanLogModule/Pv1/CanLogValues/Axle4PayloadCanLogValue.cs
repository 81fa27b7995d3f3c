/*
 * Configures the CAN log entry for the fourth axle's payload as a threshold-reported number value.
 * The constructor sets divider XXX00, a threshold of 7000 compared with Greater, and the
 * ByValueThreshold trigger. Add creates one handler, puts it into the collection, and passes it
 * together with dataHandler to AddParser under marker ' N' with five-character decimal packing.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class Axle4PayloadCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Axis4Payload;

        /// <summary>
        /// Returns None, so Axis4Payload is the only event type reported.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "kg";

        /* ----------------------------------  -------------------------------- */
        public Axle4PayloadCanLogValue()
        {
            // These defaults match axle 3 and axle 5, which differ from this class only in event
            // type, handler name and marker.
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 7000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // A new handler is made on each call, so repeated calls add duplicate names.
            var axle4PayloadHandler = new SwiftElHandler { Name = "Axle4PayloadHandler" };
            collection.Add(axle4PayloadHandler);
            AddParser(dataHandler, axle4PayloadHandler, " N", TPackAlgorithm.Dec_5Char);
        }
    }
}
