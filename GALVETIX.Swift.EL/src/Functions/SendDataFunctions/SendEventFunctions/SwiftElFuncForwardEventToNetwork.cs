/*
 * Defines the action that forwards an event over IP. It uses the same SendEventToNetwork function
 * ID as the plain send action, but asks the base class for seven parameter slots. The event code
 * sits in slot 3 as a byte. Slots 4 and 5 are zeroed because this variant carries no parameters,
 * and slot 6 holds the Sender parameter object.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Forward Event to IP", "Forward Event to IP")]
    [ElItemLocalization(ElCulture.Ru, "Переслать событие в IP", "Переслать событие в IP")]
    [XmlType("Event_Forward_IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncForwardEventToNetwork : SwiftElFuncSendToNetwork
    {
        public SwiftElFuncForwardEventToNetwork()
            : base(SwiftExFunID.SendEventToNetwork, 7)
        {
            Event = SwiftEvents.TEventID.UserEvent1;
            Port = 4180;
            // Slots 4 and 5 are pinned to 0 so this seven-slot layout lines up with the one- and
            // two-parameter forward variants, with their parameter slots left empty.
            Params[4].ParamValue = 0;
            Params[5].ParamValue = 0;
            ResetProperty("Sender", 6, this);
        }

        public SwiftElParam Sender
        {
            get { return Params[6]; }
            set
            {
                Params[6] = value;
                ResetProperty("Sender", 6, this);
                OnPropertyChanged("Sender");
            }
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventID Event
        {
            // The stored value is narrowed to a byte before the enum cast, so only its low 8 bits
            // decide the event read back.
            get { return (SwiftEvents.TEventID)(byte)Params[3].ParamValue.Value; }
            set
            {
                Params[3].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }
    }
}
