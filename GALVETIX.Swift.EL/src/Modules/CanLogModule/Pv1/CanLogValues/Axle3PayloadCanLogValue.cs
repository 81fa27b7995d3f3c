/*
 * Configures the CAN log entry for the third axle's payload as a number value reported against a
 * threshold. The constructor starts it at 7000 compared with Greater, with divider XXX00 and the
 * ByValueThreshold trigger. Add registers a single handler in the caller's collection and passes
 * it to AddParser with marker ' M' and Dec_5Char packing.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class Axle3PayloadCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Axis3Payload;

        /// <summary>
        /// No extended type is given, so Axis3Payload alone names the event.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;
        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "kg";

        /* ----------------------------------  -------------------------------- */
        public Axle3PayloadCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXX00;
            // 7000 is a starting value only; code outside the constructor can still set Threshold.
            Threshold = 7000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // Each call adds one more handler named Axle3PayloadHandler to the collection.
            var axle3PayloadHandler = new SwiftElHandler { Name = "Axle3PayloadHandler" };
            collection.Add(axle3PayloadHandler);
            AddParser(dataHandler, axle3PayloadHandler, " M", TPackAlgorithm.Dec_5Char);
        }
    }
}
