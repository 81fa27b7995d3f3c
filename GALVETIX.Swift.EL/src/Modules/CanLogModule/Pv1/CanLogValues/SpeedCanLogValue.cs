/*
 * Configures the vehicle-speed CAN log entry as a number value labelled km_h. The constructor sets
 * divider XXXX0, a threshold of 100 compared with Greater, and a ByValueThreshold trigger. Add
 * registers one handler with marker ' J' and three-character decimal packing. GetSupportedTriggers
 * restricts the allowed triggers to the main timer and the value threshold.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class SpeedCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Properties -------------------------------- */
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Speed;

        /// <summary>
        /// Speed alone identifies the event, because the extended type is None.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "km_h";


        /* ----------------------------------  -------------------------------- */
        public SpeedCanLogValue()
        {
            // XXXX0 is a different divider from the XXX00 used by rpm and the axle payloads.
            m_divider = CanLogCapacityDivider.XXXX0;
            Threshold = 100;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var speedHandler = new SwiftElHandler { Name = "speedHandler" };
            collection.Add(speedHandler);
            // Dec_3Char is the narrowest packing used by any of the number values shown.
            AddParser(dataHandler, speedHandler, " J", TPackAlgorithm.Dec_3Char);
        }

        public override SendTrigger GetSupportedTriggers()
        {
            // This is the same flag set as RpmCanLogValue, written in the other order, which makes
            // no difference to a bitwise OR.
            return SendTrigger.ByMainTimer | SendTrigger.ByValueThreshold;
        }
    }
}
