/*
 * Defines the action that sends an event with two parameters to an IpCapablePeripheral. It uses
 * the SendEventToIpCapablePeripheral function ID with four slots. Slot 1 holds the event byte and
 * slots 2 and 3 hold the two parameter objects. Each parameter setter replaces its slot, calls
 * ResetProperty with its own name and index, and then raises a change notification, which is the
 * same step the constructor takes for a new instance.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Send Event With 2 Parameters to IpCapablePeripheral",
        "Send Event With 2 Parameters to IpCapablePeripheral")]
    [ElItemLocalization(ElCulture.Ru, "Послать событие с 2мя параметрами в IpCapablePeripheral",
        "Отправить событие с 2мя параметрами в IpCapablePeripheral")]
    [XmlType("EventW2Param_Send_IpCapablePeripheral")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncSendEventW2ParamToIpCapablePeripheral : SwiftElFuncSendToIpCapablePeripheral
    {
        public SwiftElFuncSendEventW2ParamToIpCapablePeripheral()
            : base(SwiftExFunID.SendEventToIpCapablePeripheral, 4)
        {
            Event = SwiftEvents.TEventW2ParamID.TUserEventW2Param1;
            Port = 7104;
            // Parameter slots start at index 2, right after the event in slot 1. The network
            // variants start them at 4.
            ResetProperty("Parameter1", 2, this);
            ResetProperty("Parameter2", 3, this);
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventW2ParamID Event
        {
            get { return (SwiftEvents.TEventW2ParamID)(byte)Params[1].ParamValue.Value; }
            set
            {
                Params[1].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }

        public SwiftElParam Parameter1
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Parameter1", 2, this);
                OnPropertyChanged("Parameter1");
            }
        }

        public SwiftElParam Parameter2
        {
            get { return Params[3]; }
            set
            {
                // Slot 3 holds Parameter2 here. In the network variants slot 3 holds the event, so
                // a slot index must not be copied from one family to the other.
                Params[3] = value;
                ResetProperty("Parameter2", 3, this);
                OnPropertyChanged("Parameter2");
            }
        }
    }
}
