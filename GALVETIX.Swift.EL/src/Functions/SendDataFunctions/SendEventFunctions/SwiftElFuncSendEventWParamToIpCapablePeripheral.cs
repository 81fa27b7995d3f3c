/*
 * Defines the action that sends an event with one parameter to an IpCapablePeripheral. It uses the
 * SendEventToIpCapablePeripheral function ID with three slots: slot 1 is the event code stored as
 * a byte and slot 2 is the parameter object. The default port is 7104 and the default event is
 * UserEventWParam1.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    [ElItemLocalization(ElCulture.En, "Send Event With 1 Parameter to IpCapablePeripheral",
        "Send Event With 1 Parameter to IpCapablePeripheral")]
    [ElItemLocalization(ElCulture.Ru, "Послать событие с 1м параметром в IpCapablePeripheral",
        "Отправить событие с 1м параметром в IpCapablePeripheral")]
    [XmlType("EventWParam_Send_IpCapablePeripheral")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    public class SwiftElFuncSendEventWParamToIpCapablePeripheral : SwiftElFuncSendToIpCapablePeripheral
    {
        /// <summary>
        /// The slot count grows by one per parameter across the peripheral variants: 2 with no
        /// parameter, 3 with one and 4 with two.
        /// </summary>
        public SwiftElFuncSendEventWParamToIpCapablePeripheral()
            : base(SwiftExFunID.SendEventToIpCapablePeripheral, 3)
        {
            Event = SwiftEvents.TEventWParamID.UserEventWParam1;
            Port = 7104;
            ResetProperty("Parameter", 2, this);
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventWParamID Event
        {
            get { return (SwiftEvents.TEventWParamID)(byte)Params[1].ParamValue.Value; }
            set
            {
                Params[1].ParamValue = (byte)value;
                OnPropertyChanged("Event");
            }
        }

        public SwiftElParam Parameter
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Parameter", 2, this);
                OnPropertyChanged("Parameter");
            }
        }
    }
}
