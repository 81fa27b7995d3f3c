/*
 * Describes total fuel consumption in liters for the CAN log module, sent on value change with a
 * Greater condition. Unlike the single-key values, Add registers two handlers, one for the " E"
 * key and one for the " F" key, and passes no packing algorithm to either. Both go into the
 * collection, but only the " E" handler is returned. The " F" handler is therefore reachable only
 * through the collection.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;
using static GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionBaseLogical;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Fuel consumption total
    /// </summary>
    [SortByGroup(CanLogEnum.General), LocalizByResource("FuelExpenceCanLogValue")]
    public class FuelExpenceCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.FuelExpence;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "liter";

        /// <summary>
        /// No Threshold is assigned here, so it keeps whatever value the base class starts it at.
        /// </summary>
        public FuelExpenceCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXXXX;
            ThresholdCondition = SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        /// <summary>
        /// Both handlers are appended in order, " E" first, then " F"; each is added before its
        /// parser is attached.
        /// </summary>
        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var fuelConsumEFinder = new SwiftElHandler() { Name = "fuelConsumEFinder" };
            collection.Add(fuelConsumEFinder);
            AddParser(fuelConsumEFinder, " E");
            var fuelConsumFFinder = new SwiftElHandler() { Name = "fuelConsumFFinder" };
            collection.Add(fuelConsumFFinder);
            AddParser(fuelConsumFFinder, " F");
            return fuelConsumEFinder;
        }
    }
}
