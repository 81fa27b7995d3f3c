/*
 * Configures the CAN log entry for the second axle's payload as a threshold-reported number value.
 * Its constructor matches axle 1, with divider XXX00, a threshold of 9000 compared with Greater,
 * and a ByValueThreshold trigger. Add builds one handler, adds it to the collection, then hands it
 * to AddParser with marker ' L' and five-character decimal packing.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class Axle2PayloadCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Axis2Payload;

        /// <summary>
        /// None means the main event type Axis2Payload is the only type this value reports.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "kg";

        /* ----------------------------------  -------------------------------- */
        public Axle2PayloadCanLogValue()
        {
            // Axles 1 and 2 start at 9000 here, while axles 3 to 5 start at 7000. Everything else
            // in the constructor is the same across the five axle classes.
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 9000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // The handler is created fresh for each call and added to the collection before
            // AddParser is called with it.
            var axle2PayloadHandler = new SwiftElHandler { Name = "Axle2PayloadHandler" };
            collection.Add(axle2PayloadHandler);
            AddParser(dataHandler, axle2PayloadHandler, " L", TPackAlgorithm.Dec_5Char);
        }
    }
}
