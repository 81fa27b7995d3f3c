/*
 * Configures the fuel-expense CAN log entry as a CanLogNumberX10Value, labelled in liters and sent
 * on value change. Unlike the single-marker values, Add registers two handlers, one for marker '
 * E' and one for ' F'. Each handler is added to the collection and then passed to the
 * three-argument form of AddParser, which takes no explicit packing algorithm.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class FuelExpenceCanLogValue : CanLogNumberX10Value
    {
        /* ---------------------------------- Properties -------------------------------- */
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.FuelExpense;
        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "liter";

        /* ----------------------------------  -------------------------------- */
        public FuelExpenceCanLogValue()
        {
            // Only the divider, condition and trigger are set here. Threshold is not assigned, so
            // it keeps whatever value the base class gives it.
            m_divider = CanLogCapacityDivider.XXXXX;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            Trigger = SendTrigger.ByValueChange;
        }

        /* ----------------------------------  -------------------------------- */
        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            // Both handler names are fixed, so every Add call adds two more handlers carrying the
            // same two names.
            var fuelConsumHandler = new SwiftElHandler { Name = "fuelConsumEFinder" };
            collection.Add(fuelConsumHandler);
            AddParser(dataHandler, fuelConsumHandler, " E");
            // The second marker gets its own handler instance. The collection receives E first,
            // then F.
            var fuelConsumFHandler = new SwiftElHandler { Name = "fuelConsumFFinder" };
            collection.Add(fuelConsumFHandler);
            AddParser(dataHandler, fuelConsumFHandler, " F");
        }
    }
}
