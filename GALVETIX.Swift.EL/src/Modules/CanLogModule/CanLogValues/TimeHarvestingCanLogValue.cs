/*
 * Describes harvesting time in hours for the CAN log module. It reports the generic ExtendedValue
 * event type and identifies itself through the TimeHarvesting extended type. Defaults are a
 * Greater condition, a threshold of 24 and a send on value change. Add registers one handler for
 * the two-character " WB" key with no explicit packing algorithm.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Time Harvesting
    /// </summary>
    [LocalizByResource("TimeHarvestingCanLogValue")]
    public class TimeHarvestingCanLogValue : CanLogNumberX10Value
    {
        /// <summary>
        /// ExtendedValue is shared with other extended values; the subtype on the next line
        /// distinguishes this one.
        /// </summary>
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.ExtendedValue;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => CanLogEventExtendedTypes.TimeHarvesting;

        public override string DividerDescription => "Hour";

        /// <summary>
        /// A threshold of 24 is set, but the trigger is value change rather than a threshold
        /// trigger.
        /// </summary>
        public TimeHarvestingCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXX0;
            Threshold = 24;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var TimeHarvestingHandler = new SwiftElHandler() { Name = "TimeHarvestingHandler" };
            collection.Add(TimeHarvestingHandler);
            AddParser(TimeHarvestingHandler, " WB");
            return TimeHarvestingHandler;
        }

    }
}
