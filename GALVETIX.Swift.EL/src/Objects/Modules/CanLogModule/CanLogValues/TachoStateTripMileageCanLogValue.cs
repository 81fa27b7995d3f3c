/*
 * Tachograph trip mileage as a CanLog x10 number value, sent on value change, with the divider
 * described as "km". Add registers one handler and parses the " TA" tag, the same tag the
 * vehicle-mileage and card-present values use. Trip mileage is told apart from them only by its
 * tag offset and read algorithm.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues
{
    [LocalizByResource("TachoStateTripMileageCanLogValue")]
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public class TachoStateTripMileageCanLogValue : CanLogNumberX10Value
    {
        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.TachoStateTripMileage; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            get { return CanLogEventExtendedTypes.NA; }
        }

        public override string DividerDescription
        {
            get
            {
                return "km";
            }
        }

        public TachoStateTripMileageCanLogValue()
        {
            Trigger = SendTrigger.ByValueChange;
        }

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            SwiftElHandler handler = new SwiftElHandler
            {
                Name = "TachoStateTripMileageHandler",
            };
            collection.Add(handler);
            // The literal 0 converts implicitly to the zero value of TPackAlgorithm. Offset 12
            // differs from the offset 1 used by TachoStateVehicleMileageCanLogValue on the same
            // tag.
            AddParser(handler, " TA", 0, 12);
            return handler;
        }
    }
}
