/*
 * Configures the engine-speed CAN log entry as a number value labelled rpm. The constructor sets
 * divider XXX00, a threshold of 6000 compared with Greater, and a ByValueThreshold trigger. Add
 * registers one handler with marker ' H' and four-character decimal packing. GetSupportedTriggers
 * narrows the allowed triggers to two.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class RpmCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Rpm;

        /// <summary>
        /// Extended type None, so Rpm alone identifies the event.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "rpm";

        /* ----------------------------------  -------------------------------- */
        public RpmCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXX00;
            // The starting trigger ByValueThreshold is one of the two triggers that
            // GetSupportedTriggers allows.
            Threshold =6000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var rpmHandler = new SwiftElHandler { Name = "rpmHandler" };
            collection.Add(rpmHandler);
            // Dec_4Char packing is used here, compared with Dec_5Char for the axle payloads and
            // Dec_3Char for speed.
            AddParser(dataHandler, rpmHandler, " H", TPackAlgorithm.Dec_4Char);
        }
        /* ----------------------------------  -------------------------------- */
        public override SendTrigger GetSupportedTriggers()
        {
            // Bitwise OR of two flags. ByValueChange is not in this set, so the result allows only
            // threshold-based and main-timer triggers.
            return SendTrigger.ByValueThreshold | SendTrigger.ByMainTimer ;
        }
    }
}
