/*
 * Radio-targeted event action that keeps its settings in the Params slots inherited from
 * SwiftElFuncSendToCai. It asks the base for five slots, uses slot 3 for the data function and
 * slot 4 for the event id, and leaves the lower slots to the base. SwiftElFuncSendUserEvent builds
 * it for plain user events sent to a radio.
 */
namespace GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Conditions;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Enums.SwiftEvents;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Objects.Exceptions;
    using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
    using GALVETIX.Swift.EL.Objects.Geo;
    using GALVETIX.Swift.EL.Objects.Validation;

    using System.Xml.Serialization;

    using SwiftElFuncEx = GALVETIX.Swift.EL.Functions;
    using SwiftElFuncUDM = GALVETIX.Swift.EL.Extentions.UserDataManagement;
    using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
    using GALVETIX.Swift.Backbone;
    using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;
                             
    //all events for radioID
    [ElItemLocalization(ElCulture.En, 
                        "Send Event to Radio",
                        "Send Event to Radio")]
    [ElItemLocalization(ElCulture.Ru,
                        "Послать событие на заданное Радио",
                        "Отправить событие на Радио")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [XmlType(TypeName = "Event_Send_RemoteRadio")]
    public class SwiftElFuncSendEventToRadio : SwiftElFuncSendToCai
    {
        #region Properties  ********************************************************************

        public SwiftElFuncSendTxBufToRadio.DataFunction Function
        {
            // Slot 3 holds a uint, which is read through int into the enum. Function carries no
            // XmlAttribute, unlike Event.
            get { return (SwiftElFuncSendTxBufToRadio.DataFunction)(int)Params[3].ParamValue.Value; }
            set { Params[3].ParamValue = (uint)(int)value; OnPropertyChanged("Function"); }
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventID Event
        {
            // The event id is kept as one byte: the setter truncates through byte, and the getter
            // reads only the low byte.
            get { return (SwiftEvents.TEventID)(byte)Params[4].ParamValue.Value; }
            set { Params[4].ParamValue = (uint)(byte)value; OnPropertyChanged("Event"); }
        }

        #endregion
        #region Methods    ********************************************************************

        /// <summary>
        /// Sets both slots, so a new object starts as SingleData and UserEvent1.
        /// </summary>
        public SwiftElFuncSendEventToRadio()
            : base(SwiftElFuncEx.SwiftElFincEx.SwiftExFunID.SendEventToRadio, 5)
        {
            this.Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData;
            this.Event = SwiftEvents.TEventID.UserEvent1;
        }

        #endregion
    }
}
