/*
 * Radio-targeted action that sends an event with two parameters. It asks SwiftElFuncSendToCai for
 * seven slots: 3 is the data function, 4 the event id, 5 and 6 the two parameters, and lower slots
 * are left to the base. The layout matches SwiftElFuncSendEventToRadio up to slot 4 and adds the
 * parameters after it, so each parameter index is one higher than in the network variant.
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

    //all events and 2 parameters for radioID
    [ElItemLocalization(ElCulture.En,
                        "Send Event With 2 Parameters to Radio",
                        "Send Event With 2 Parameters to Radio")]
    [ElItemLocalization(ElCulture.Ru,
                        "Послать событие с 2мя параметрами на заданное Радио",
                        "Отправить событие с 2мя параметрами на Радио")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [XmlType(TypeName = "EventW2Param_Send_RemoteRadio")]
    public class SwiftElFuncSendEventW2ParamToRadio : SwiftElFuncSendToCai
    {
        #region Properties  ********************************************************************

        public SwiftElFuncSendTxBufToRadio.DataFunction Function
        {
            get { return (SwiftElFuncSendTxBufToRadio.DataFunction)(int)Params[3].ParamValue.Value; }
            // Stored as a uint in slot 3 and read back through int into the enum.
            set { Params[3].ParamValue = (uint)(int)value; OnPropertyChanged("Function"); }
        }

        [XmlAttribute("Event")]
        public SwiftEvents.TEventW2ParamID Event
        {
            get { return (SwiftEvents.TEventW2ParamID)(byte)Params[4].ParamValue.Value; }
            // The event id fits in one byte; the setter truncates through byte, and the getter
            // reads only the low byte.
            set { Params[4].ParamValue = (uint)(byte)value; OnPropertyChanged("Event"); }
        }

        /// <summary>
        /// Assignment swaps the parameter object in slot 5, then gives ResetProperty the same name
        /// and index before the change is announced. The two indexes must stay equal.
        /// </summary>
        public SwiftElParam Parameter1
        {
            get { return Params[5]; }
            set
            {
                Params[5] = value;
                ResetProperty("Parameter1", 5, this);
                OnPropertyChanged("Parameter1");
            }
        }

        /// <summary>
        /// Follows the same pattern for slot 6, the highest index this class uses.
        /// </summary>
        public SwiftElParam Parameter2
        {
            get { return Params[6]; }
            set
            {
                Params[6] = value;
                ResetProperty("Parameter2", 6, this);
                OnPropertyChanged("Parameter2");
            }
        }

        #endregion
        #region Methods    ********************************************************************

        /// <summary>
        /// The slot count of 7 must cover index 6, which Parameter2 uses. Defaults are SingleData
        /// and TUserEventW2Param1, and both parameter slots then pass through ResetProperty.
        /// </summary>
        public SwiftElFuncSendEventW2ParamToRadio()
            : base(SwiftElFuncEx.SwiftElFincEx.SwiftExFunID.SendEventToRadio, 7)
        {
            this.Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData;
            this.Event = SwiftEvents.TEventW2ParamID.TUserEventW2Param1;
            ResetProperty("Parameter1", 5, this);
            ResetProperty("Parameter2", 6, this);
        }

        #endregion
    }
}
