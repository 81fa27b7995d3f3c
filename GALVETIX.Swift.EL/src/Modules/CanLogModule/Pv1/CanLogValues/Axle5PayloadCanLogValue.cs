/*
 * Configures the CAN log entry for the fifth axle's payload as a number value reported against a
 * threshold. The constructor sets divider XXX00, a threshold of 7000 with Greater, and the
 * ByValueThreshold trigger. Add registers one handler in the caller's collection and then calls
 * AddParser with it, using marker ' O' and Dec_5Char packing.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class Axle5PayloadCanLogValue : CanLogNumberValue
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Axis5Payload;

        /// <summary>
        /// Extended type None leaves Axis5Payload as the sole event type.
        /// </summary>
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "kg";

        /* ----------------------------------  -------------------------------- */
        public Axle5PayloadCanLogValue()
        {
            // Construction-time defaults only; later assignments replace them.
            m_divider = CanLogCapacityDivider.XXX00;
            Threshold = 7000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueThreshold;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // The handler is added to the collection first and then passed to AddParser with
            // dataHandler.
            var axle5PayloadHandler = new SwiftElHandler { Name = "Axle5PayloadHandler" };
            collection.Add(axle5PayloadHandler);
            AddParser(dataHandler, axle5PayloadHandler, " O", TPackAlgorithm.Dec_5Char);
        }
    }
}
