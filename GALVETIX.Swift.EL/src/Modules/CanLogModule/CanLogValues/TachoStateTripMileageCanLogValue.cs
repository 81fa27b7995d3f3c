/*
 * Describes tachograph trip mileage in km for the CAN log module, sent on value change. Add
 * registers one handler on the shared " TA" key, passing the zero packing algorithm and an extra
 * argument of 12.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateTripMileageCanLogValue")]
    public class TachoStateTripMileageCanLogValue : CanLogNumberX10Value
    {

        internal override CanLogEventTypes CanLogEventType => CanLogEventTypes.TachoStateTripMileage;

        internal override CanLogEventExtendedTypes CanLogExtededEventType => 0;

        public override string DividerDescription => "km";

        /// <summary>
        /// Only the trigger is set; other settings keep the base class's values.
        /// </summary>
        public TachoStateTripMileageCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var TachoStateTripMileageHandler = new SwiftElHandler() { Name = "TachoStateTripMileageHandler" };
            collection.Add(TachoStateTripMileageHandler);

            // default(TPackAlgorithm) is the enum's zero value. The vehicle-mileage value makes
            // the same call on the same key and differs only in this last argument, 1 instead of
            // 12.
            AddParser(TachoStateTripMileageHandler, " TA", default(TPackAlgorithm), 12);
            return TachoStateTripMileageHandler;

        }


    }
}
