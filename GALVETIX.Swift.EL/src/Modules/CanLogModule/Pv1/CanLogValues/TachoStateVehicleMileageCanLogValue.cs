/*
 * Configures the tachograph vehicle-mileage CAN log entry as a CanLogNumberX10Value labelled in
 * km. The constructor changes only the trigger, to ByValueChange. Add puts one handler into the
 * collection and passes it to AddParser with marker ' TA', Dec_9Char packing, and a final argument
 * of 1.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class TachoStateVehicleMileageCanLogValue : CanLogNumberX10Value
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachoStateVehicleMileage;

        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "km";

        /* ----------------------------------  -------------------------------- */
        public TachoStateVehicleMileageCanLogValue()
        {
            // The divider, threshold and condition are not set here, so they stay at the base
            // class values.
            Trigger = SendTrigger.ByValueChange;
        }

        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var tachoStateVehicleMileageHandler = new SwiftElHandler { Name = "TachoStateVehicleMileageHandler" };
            collection.Add(tachoStateVehicleMileageHandler);
            // This shares marker ' TA' with the trip-mileage value. The final argument, 1 here and
            // 12 there, is the only difference between the two calls.
            AddParser(dataHandler, tachoStateVehicleMileageHandler, " TA", TPackAlgorithm.Dec_9Char, 1);
        }
    }
}
