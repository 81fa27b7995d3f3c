/*
 * Describes tachograph vehicle mileage in km for the CAN log module, sent on value change. Add
 * registers one handler on the " TA" key, passing the zero packing algorithm and an extra argument
 * of 1.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateVehicleMileageCanLogValue")]
    public class TachoStateVehicleMileageCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachoStateVehicleMileage;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "km";

        /// <summary>
        /// Only Trigger is assigned; divider, threshold and condition stay at the base class's
        /// values.
        /// </summary>
        public TachoStateVehicleMileageCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var TachoStateVehicleMileageHandler = new SwiftElHandler() { Name = "TachoStateVehicleMileageHandler" };
            collection.Add(TachoStateVehicleMileageHandler);

            // This call matches the trip-mileage parser on the same " TA" key except for the final
            // argument, which is 1 here and 12 there.
            AddParser(TachoStateVehicleMileageHandler, " TA", default(TPackAlgorithm), 1);
            return TachoStateVehicleMileageHandler;
        }
    }
}
