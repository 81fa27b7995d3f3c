/*
 * Radio-targeted action that sends an event with one parameter. It asks SwiftElFuncSendToCai for
 * six slots: 3 is the data function, 4 the event id and 5 the parameter, with lower slots left to
 * the base. SwiftElFuncSendUserEvent builds it for UserEventWParam1 when a Cai or radio id is set,
 * filling Parameter from its Param1 value.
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

    // all event with parameter to Remote Radio
    [ElItemLocalization(ElCulture.En,
                        "Send Event With Parameter to Radio",
                        "Send Event With Parameter to Radio")]
    [ElItemLocalization(ElCulture.Ru,
                        "Послать событие с параметром на заданное Радио",
                        "Отправить событие с параметром на Радио")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [XmlType(TypeName = "EventWParam_Send_RemoteRadio")]
    public class SwiftElFuncSendEventWParamToRadio : SwiftElFuncSendToCai
    {
        #region Properties  ********************************************************************

        public SwiftElFuncSendTxBufToRadio.DataFunction Function
        {
            // Slot 3 holds the data function as a uint, read back through int into the enum.
            get { return (SwiftElFuncSendTxBufToRadio.DataFunction)(int)Params[3].ParamValue.Value; }
            set { Params[3].ParamValue = (uint)(int)value; OnPropertyChanged("Function"); }
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventWParamID Event
        {
            // The event id is kept as one byte, so larger values are truncated on set.
            get { return (SwiftEvents.TEventWParamID)(byte)Params[4].ParamValue.Value; }
            set { Params[4].ParamValue = (uint)(byte)value; OnPropertyChanged("Event"); }
        }

        /// <summary>
        /// Assignment replaces the parameter object in slot 5, then passes the same name and index
        /// to ResetProperty before notifying.
        /// </summary>
        public SwiftElParam Parameter
        {
            get { return Params[5]; }
            set
            {
                Params[5] = value;
                ResetProperty("Parameter", 5, this);
                OnPropertyChanged("Parameter");
            }
        }

        #endregion
        #region Methods    ********************************************************************

        /// <summary>
        /// Six slots are enough to cover index 5, which Parameter uses. Defaults are SingleData and
        /// UserEventWParam1, and the parameter slot then passes through ResetProperty.
        /// </summary>
        public SwiftElFuncSendEventWParamToRadio()
            : base(SwiftElFuncEx.SwiftElFincEx.SwiftExFunID.SendEventToRadio, 6)
        {
            this.Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData;
            this.Event = SwiftEvents.TEventWParamID.UserEventWParam1;
            ResetProperty("Parameter", 5, this);
        }

        #endregion
    }
}
