/*
 * Defines the action that forwards an event with two parameters over IP. It uses the
 * SendEventToNetwork function ID with seven slots. Slot 3 holds the event code as a byte, slots 4
 * and 5 hold the two parameter objects, and slot 6 holds Sender. The network variants share one
 * function ID and differ in slot count: 4 for plain send, 5 for send with one parameter, and 7 for
 * every forward variant.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Forward Event With 2 Parameters to IP", "Forward Event With 2 Parameters to IP")]
    [ElItemLocalization(ElCulture.Ru, "Переслать событие с 2мя параметрами в IP",
        "Переслать событие с 2мя параметрами в IP")]
    [XmlType("EventW2Param_Forward_IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncForwardEventW2ParamToNetwork : SwiftElFuncSendToNetwork
    {
        public SwiftElFuncForwardEventW2ParamToNetwork()
            : base(SwiftExFunID.SendEventToNetwork, 7)
        {
            Event = SwiftEvents.TEventW2ParamID.TUserEventW2Param1;
            Port = 4180;
            // The constructor makes the same ResetProperty calls, with the same names and indexes,
            // that the property setters below make. A fresh instance therefore goes through the
            // same step as one whose parameter objects are assigned later.
            ResetProperty("Parameter1", 4, this);
            ResetProperty("Parameter2", 5, this);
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
        public SwiftEvents.TEventW2ParamID Event
        {
            // Reads slot 3, narrows it to a byte and casts it to the two-parameter event enum. The
            // setter stores the enum the same way, as a byte.
            get { return (SwiftEvents.TEventW2ParamID)(byte)Params[3].ParamValue.Value; }
            set
            {
                Params[3].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }

        public SwiftElParam Parameter1
        {
            get { return Params[4]; }
            set
            {
                // The order is fixed: the slot object is replaced, ResetProperty is called with
                // the matching name and index, and then "Parameter1" change listeners are
                // notified. Parameter2 follows the same pattern on slot 5.
                Params[4] = value;
                ResetProperty("Parameter1", 4, this);
                OnPropertyChanged("Parameter1");
            }
        }

        public SwiftElParam Parameter2
        {
            get { return Params[5]; }
            set
            {
                Params[5] = value;
                ResetProperty("Parameter2", 5, this);
                OnPropertyChanged("Parameter2");
            }
        }
    }
}
