/*
 * Configures the tachograph trip-mileage CAN log entry as a CanLogNumberX10Value labelled in km.
 * The constructor sets only the ByValueChange trigger, so the divider, threshold and condition
 * keep their base class values. Add registers one handler using the five-argument AddParser with
 * marker ' TA', Dec_9Char packing, and a final argument of 12.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues
{
    public class TachoStateTripMileageCanLogValue : CanLogNumberX10Value
    {
        /* ---------------------------------- Properties -------------------------------- */

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachoStateTripMileage;

        internal override CanLogEventExtendedTypes CanLogExtendedEventType => CanLogEventExtendedTypes.None;

        /* ----------------------------------  -------------------------------- */
        public override string DividerDescription => "km";

        /* ----------------------------------  -------------------------------- */
        public TachoStateTripMileageCanLogValue()
        {
            // Only the trigger is changed from the base class defaults.
            Trigger = SendTrigger.ByValueChange;
        }

        internal override void Add(SwiftElHandler dataHandler, System.Collections.Generic.ICollection<SwiftElContainer> collection)
        {
            var tachoStateTripMileageHandler = new SwiftElHandler { Name = "TachoStateTripMileageHandler" };
            collection.Add(tachoStateTripMileageHandler);
            // ' TA' and Dec_9Char are the same as in TachoStateVehicleMileageCanLogValue. The only
            // difference is the last argument, 12 here and 1 there.
            AddParser(dataHandler, tachoStateTripMileageHandler, " TA", TPackAlgorithm.Dec_9Char, 12);
        }
    }
}
