/*
 * Describes the time-harvesting CAN-LOG value, reported as an ExtendedValue event with the
 * TimeHarvesting extended type and labelled in hours; its base is CanLogNumberX10Value.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class TimeHarvestingCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.ExtendedValue; }
        }

        internal override CanLogEventExtendedTypes CanLogExtendedEventType
        {
            get { return CanLogEventExtendedTypes.TimeHarvesting; }
        }

        public override string DividerDescription
        {
            get { return "Hour"; }
        }

        /// <summary>
        /// Defaults are divider XXXX0 and threshold 24 with Greater, while the trigger is
        /// ByValueChange rather than the ByValueThreshold that the temperature value uses.
        /// </summary>
        public TimeHarvestingCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXX0;
            Threshold = 24;
            ThresholdCondition = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        /// <summary>
        /// Adds TimeHarvestingHandler to the collection and registers a parser for the " WB" tag,
        /// passing 0 as both the pack algorithm and the last argument.
        /// </summary>
        internal override void Add(SwiftElHandler dataHandler, ICollection<SwiftElContainer> collection)
        {
            var numberHandler = new SwiftElHandler { Name = "TimeHarvestingHandler" };
            collection.Add(numberHandler);
            AddParser(dataHandler, numberHandler, " WB", 0, 0);
        }
    }
}
