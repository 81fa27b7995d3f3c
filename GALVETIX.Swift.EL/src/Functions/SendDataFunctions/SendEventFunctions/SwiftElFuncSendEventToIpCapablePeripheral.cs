/*
 * Defines the action that sends an event to an IpCapablePeripheral. It uses the
 * SendEventToIpCapablePeripheral function ID and asks for two slots. The event code is kept as a
 * byte in slot 1, and the default port is 7104 rather than the 4180 used by the network variants.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Send Event to IpCapablePeripheral", "Send Event to IpCapablePeripheral")]
    [ElItemLocalization(ElCulture.Ru, "Послать событие в IpCapablePeripheral", "Отправить событие в IpCapablePeripheral")]
    [XmlType("Event_Send_IpCapablePeripheral")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncSendEventToIpCapablePeripheral : SwiftElFuncSendToIpCapablePeripheral
    {
        public SwiftElFuncSendEventToIpCapablePeripheral()
            : base(SwiftExFunID.SendEventToIpCapablePeripheral, 2)
        {
            Event = SwiftEvents.TEventID.UserEvent1;
            Port = 7104;
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventID Event
        {
            // The event is read from slot 1 here, while the network variants read it from slot 3,
            // so the slot index must match the base class layout.
            get { return (SwiftEvents.TEventID)(byte)Params[1].ParamValue.Value; }
            set
            {
                Params[1].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }
    }
}
