/*
 * Defines the action that sends an event with one parameter over IP. It uses the
 * SendEventToNetwork function ID with five slots: slot 3 holds the event code as a byte and slot 4
 * holds the parameter object. The default port is 4180 and the default event is UserEventWParam1.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Send Event With 1 Parameter to IP", "Send Event With 1 Parameter to IP")]
    [ElItemLocalization(ElCulture.Ru, "Послать событие с 1м параметром в IP", "Отправить событие с 1м параметром в IP")]
    [XmlType("EventWParam_Send_IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncSendEventWParamToNetwork : SwiftElFuncSendToNetwork
    {
        public SwiftElFuncSendEventWParamToNetwork()
            : base(SwiftExFunID.SendEventToNetwork, 5)
        {
            Event = SwiftEvents.TEventWParamID.UserEventWParam1;
            Port = 4180;
            // Slot 4 is the last of the five slots (indexes 0 to 4), one past the event in slot 3.
            ResetProperty("Parameter", 4, this);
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
