/*
 * Defines the action that forwards an event with one parameter over IP, using the seven-slot
 * SendEventToNetwork layout. Slot 3 holds the event code as a byte, slot 4 holds the parameter
 * object, slot 5 is zeroed and slot 6 holds Sender. It differs from the one-parameter send
 * variant, which asks for only five slots, by carrying the trailing slots 5 and 6.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Forward Event With Parameter to IP", "Forward Event With 1 Parameter to IP")]
    [ElItemLocalization(ElCulture.Ru, "Переслать событие с 1м параметром в IP", "Переслать событие с 1м параметром в IP")]
    [XmlType("EventWParam_Forward_IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncForwardEventWParamToNetwork : SwiftElFuncSendToNetwork
    {
        public SwiftElFuncForwardEventWParamToNetwork()
            : base(SwiftExFunID.SendEventToNetwork, 7)
        {
            Event = SwiftEvents.TEventWParamID.UserEventWParam1;
            Port = 4180;
            ResetProperty("Parameter", 4, this);
            // Slot 5 is the second-parameter position in the seven-slot layout. It is set to 0
            // because this variant has only one parameter.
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
        public SwiftEvents.TEventWParamID Event
        {
            get { return (SwiftEvents.TEventWParamID)(byte)Params[3].ParamValue.Value; }
            set
            {
                Params[3].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }

        /// <summary>
        /// Has no XmlAttribute, so XmlSerializer writes this object as a child element rather than
        /// as an attribute, unlike Event.
        /// </summary>
        public SwiftElParam Parameter
        {
            get { return Params[4]; }
            set
            {
                Params[4] = value;
                ResetProperty("Parameter", 4, this);
                OnPropertyChanged("Parameter");
            }
        }
    }
}
