/*
 * Configures the odometer CAN log entry as a CanLogNumberX10Value labelled in km and sent on value
 * change. Add registers two handlers, added in the order ' D' then ' C'. Each one is placed in the
 * collection and then passed with dataHandler to the three-argument AddParser.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class OdometerCanLogValue : CanLogNumberX10Value
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.Odometer;

        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "km";

        /* ----------------------------------  -------------------------------- */
        public OdometerCanLogValue()
        {
            // Only the divider, trigger and condition are set. Threshold is left at the base class
            // value, and the order of these three assignments has no effect on the result.
            m_divider = CanLogCapacityDivider.XXXXX;
            Trigger = SendTrigger.ByValueChange;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
        }

        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // D is registered before C, so the collection holds them in that order.
            var odometerDHandler = new SwiftElHandler { Name = "odometerDFinder" };
            collection.Add(odometerDHandler);
            AddParser(dataHandler, odometerDHandler, " D");
            // The second marker gets its own handler instance.
            var odometerCHandler = new SwiftElHandler { Name = "odometerCFinder" };
            collection.Add(odometerCHandler);
            AddParser(dataHandler, odometerCHandler, " C");
        }
    }
}
