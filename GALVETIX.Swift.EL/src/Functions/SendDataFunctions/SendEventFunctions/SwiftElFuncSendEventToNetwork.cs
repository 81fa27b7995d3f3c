/*
 * Defines the action that sends an event over IP. It uses the SendEventToNetwork function ID with
 * four slots, keeps the event code as a byte in slot 3, defaults the port to 4180 and starts with
 * UserEvent1.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Send Event to IP", "Send Event to IP")]
    [ElItemLocalization(ElCulture.Ru, "Послать событие в IP", "Отправить событие в IP")]
    [XmlType("Event_Send_IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncSendEventToNetwork : SwiftElFuncSendToNetwork
    {
        /// <summary>
        /// Four slots cover indexes 0 to 3. Slot 3, the highest, is the only one this class reads
        /// or writes.
        /// </summary>
        public SwiftElFuncSendEventToNetwork()
            : base(SwiftExFunID.SendEventToNetwork, 4)
        {
            Event = SwiftEvents.TEventID.UserEvent1;
            Port = 4180;
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventID Event
        {
            get { return (SwiftEvents.TEventID)(byte)Params[3].ParamValue.Value; }
            set
            {
                Params[3].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }
    }
}
