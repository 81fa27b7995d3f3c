/*
 * Network-targeted action that sends an event with two parameters, storing everything in Params
 * slots from SwiftElFuncSendToNetwork. It asks for six slots: 3 holds the event id, 4 and 5 the
 * two parameters, and the lower slots are left to the base. Unlike the radio variants there is no
 * data function slot, so the parameters sit one index lower.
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

    [ElItemLocalization(ElCulture.En,
                        "Send Event With 2 Parameters to IP",
                        "Send Event With 2 Parameters to IP")]
    [ElItemLocalization(ElCulture.Ru,
                        "Послать событие с 2мя параметрами в IP",
                        "Отправить событие с 2мя параметрами в IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingEvents)]
    [XmlType(TypeName = "EventW2Param_Send_IP")]
    public class SwiftElFuncSendEventW2ParamToNetwork : SwiftElFuncSendToNetwork
    {
        #region Properties  ********************************************************************

        [XmlAttribute("Event")]
        public SwiftEvents.TEventW2ParamID Event
        {
            get { return (SwiftEvents.TEventW2ParamID)(byte)Params[3].ParamValue.Value; }
            // Kept as a single byte, as in the other event actions; larger values are truncated on
            // set.
            set { Params[3].ParamValue = (uint)(byte)value; OnPropertyChanged("Event"); }
        }

        /// <summary>
        /// Assignment replaces the whole parameter object in slot 4, then passes the property name
        /// and that same index to ResetProperty before announcing the change.
        /// </summary>
        public SwiftElParam Parameter1
        {
            get { return this.Params[4]; }
            set
            {
                this.Params[4] = value;
                ResetProperty("Parameter1", 4, this);
                OnPropertyChanged("Parameter1");
            }
        }

        /// <summary>
        /// Follows the same pattern for slot 5. The index given to ResetProperty must match the
        /// slot the getter reads.
        /// </summary>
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

        #endregion
        #region Methods    ********************************************************************

        public SwiftElFuncSendEventW2ParamToNetwork()
            : base(SwiftElFuncEx.SwiftElFincEx.SwiftExFunID.SendEventToNetwork, 6)
        {
            this.Event = SwiftEvents.TEventW2ParamID.TUserEventW2Param1;
            // The inherited Port defaults to 4180 for this action.
            this.Port = 4180;
            // Both parameter slots go through the same ResetProperty step here that a later
            // assignment would run.
            ResetProperty("Parameter1", 4, this);
            ResetProperty("Parameter2", 5, this);
        }

        #endregion
    }
}
