/*
 * Configures the motor-hours CAN log entry as a CanLogNumberX10Value labelled in hours and sent on
 * value change. Add registers two handlers, for markers ' A' and then ' B'. Each one is first
 * added to the caller's collection and then passed with dataHandler to the three-argument
 * AddParser.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class MotorHoursCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.MotorHours;

        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "Hour";

        /* ----------------------------------  -------------------------------- */
        public MotorHoursCanLogValue()
        {
            // Divider XXXXX and Greater are set, but no Threshold, so the threshold stays at the
            // base class value.
            m_divider = CanLogCapacityDivider.XXXXX;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // Handlers are added in the order A then B, so the collection order follows the
            // markers.
            var motorhoursAFinder = new SwiftElHandler { Name = "motorhoursAFinder" };
            collection.Add(motorhoursAFinder);
            AddParser(dataHandler, motorhoursAFinder, " A");
            // A separate handler instance is created for the second marker.
            var motorhoursBFinder = new SwiftElHandler { Name = "motorhoursBFinder" };
            collection.Add(motorhoursBFinder);
            AddParser(dataHandler, motorhoursBFinder, " B");
        }
    }
}
