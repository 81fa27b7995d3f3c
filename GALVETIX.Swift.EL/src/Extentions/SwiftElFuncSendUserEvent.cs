/*
 * Offers one editor action for sending a user event and, at render time, picks the lower-level
 * function that actually writes it. When Cai and RadioId are both zero it renders a local trace
 * event. Otherwise it renders a send-to-radio function that carries Cai, RadioId and Port. On each
 * path, events 1 to 4 and the parameterised event use separate classes. Priority becomes a trace
 * control value on the local path and a data function on the radio path, and this class writes
 * nothing itself.
 */
namespace GALVETIX.Swift.EL.Extentions
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Functions.SendDataFunctions.SendEventFunctions;
    using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
    using GALVETIX.Swift.EL.Objects;

    using Ionic.Zip;

    using System;
    using System.IO;
    using System.Xml.Serialization;
    using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

    [ElItemLocalization(ElCulture.En, "если CAI == 0 и RadioID == 0 текст сообщение отправляется на радио установленное SwiftSetTransportParamFun", "[CPS] Send User Event")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    [XmlType(TypeName = "SendUserEvent")]
    public class SwiftElFuncSendUserEvent : SwiftElFunction
    {
        private UserEvents m_userEvent = UserEvents.UserEvent1;
        private uint? m_param1 = null;

        private Priorities m_priority = Priorities.Normal;
        private byte m_cai = 0;
        private int m_radioId = 0;
        private ushort m_port = 0;

        #region Property ***********************************************************************

        [XmlAttribute]
        public UserEvents UserEvent
        {
            get { return m_userEvent; }
            set
            {
                if (m_userEvent != value)
                {
                    m_userEvent = value;
                    OnPropertyChanged("UserEvent");
                }
            }
        }


        /// <summary>
        /// The getter hides the stored value unless UserEvent is UserEventWParam1, but the setter
        /// always stores it. A value set earlier therefore comes back when the event is switched
        /// back.
        /// </summary>
        public uint? Param1
        {
            get { return m_userEvent == UserEvents.UserEventWParam1 ? m_param1 : null; }
            set { if (m_param1 != value) { m_param1 = value; OnPropertyChanged("Param1"); } }
        }

        [XmlAttribute]
        public byte Cai
        {
            get { return m_cai; }
            set { if (m_cai != value) { m_cai = value; OnPropertyChanged("Cai"); } }
        }

        [XmlAttribute]
        public int RadioId
        {
            get { return m_radioId; }
            set { if (m_radioId != value) { m_radioId = value; OnPropertyChanged("RadioId"); } }
        }

        [XmlAttribute]
        public ushort Port
        {
            get { return m_port; }
            set { if (m_port != value) { m_port = value; OnPropertyChanged("Port"); } }
        }

        [XmlAttribute]
        public Priorities Priority
        {
            get { return m_priority; }
            set
            {
                if (m_priority != value)
                { m_priority = value; OnPropertyChanged("Priority"); }
            }
        }

        #endregion
        #region Methods    ********************************************************************

        public override void RenderParameters(Stream stream)
        {
            // Both values must be zero to take the local path; Cai 0 with RadioId 5, for example,
            // goes to the radio path. On either path, a UserEvent value not listed in the switch
            // writes nothing.
            if (m_cai == 0 && m_radioId == 0)
            {
                // если CAI == 0 и RadioID == 0 текст сообщение отправляется на радио установленное SwiftSetTransportParamFun
                switch (m_userEvent)
                {
                    case UserEvents.UserEvent1:
                    case UserEvents.UserEvent2:
                    case UserEvents.UserEvent3:
                    case UserEvents.UserEvent4:
                        // The enum cast keeps the numeric value, so UserEvent1 to UserEvent4 must
                        // share their numbers with the matching TEvent members.
                        new SwiftElFuncTraceEvent { Event = (SwiftEvents.TEvent)m_userEvent, Control = GetControl() }.RenderParameters(stream);
                        break;
                    case UserEvents.UserEventWParam1:
                        {
                            // The parameterised event needs a value here; without one, rendering
                            // stops with an exception that names Param1.
                            if (!m_param1.HasValue)
                                throw new Objects.Exceptions.RenderExceptions.InvalidPropertyRenderException(this, "Param1", "Param1 == NULL");

                            new SwiftElFuncTraceUserEventWConstParam { Param = m_param1.Value, Control = GetControl() }.RenderParameters(stream);
                        }
                        break;
                }
            }
            else
            {
                switch (m_userEvent)
                {
                    case UserEvents.UserEvent1:
                    case UserEvents.UserEvent2:
                    case UserEvents.UserEvent3:
                    case UserEvents.UserEvent4:
                        // RadioId is cast to uint, so a negative value wraps; for example, -1
                        // becomes 4294967295. The cast to TEventID keeps the number, as on the
                        // local path.
                        new SwiftElFuncSendEventToRadio
                        {
                            Event = (SwiftEvents.TEventID)m_userEvent,
                            Function = GetDataFunction(),
                            CAI = m_cai,
                            RadioID = (uint)m_radioId,
                            Port = m_port
                        }.RenderParameters(stream);
                        break;
                    case UserEvents.UserEventWParam1:
                        // The event id is fixed, and the stored Param1 value goes into the radio
                        // function's Parameter.
                        new SwiftElFuncSendEventWParamToRadio
                        {
                            Event = SwiftEvents.TEventWParamID.UserEventWParam1,
                            Function = GetDataFunction(),
                            Parameter = m_param1,
                            CAI = m_cai,
                            RadioID = (uint)m_radioId,
                            Port = m_port
                        }.RenderParameters(stream);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps Priority to the trace control used on the local path, with one control value for
        /// each of the three priorities. Any other value, such as one cast from 3, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private TControl GetControl()
        {
            switch (m_priority)
            {
                case Priorities.Normal:
                    return TControl.AddToReportAndTransmit;
                case Priorities.Immediate:
                    return TControl.AddToReportAndPriorityTransmit;
                case Priorities.ImmediateWithInterrupt:
                    return TControl.AddToReportAndImmediatelyTransmit;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Applies the same three-way mapping for the radio path: Normal, Immediate and
        /// ImmediateWithInterrupt become SingleData, PriorityData and ImmediateData, and any other
        /// value throws.
        /// </summary>
        private Functions.SendDataFunctions.SwiftElFuncSendTxBufToRadio.DataFunction GetDataFunction()
        {
            switch (m_priority)
            {
                case Priorities.Normal:
                    return Functions.SendDataFunctions.SwiftElFuncSendTxBufToRadio.DataFunction.SingleData;
                case Priorities.Immediate:
                    return Functions.SendDataFunctions.SwiftElFuncSendTxBufToRadio.DataFunction.PriorityData;
                case Priorities.ImmediateWithInterrupt:
                    return Functions.SendDataFunctions.SwiftElFuncSendTxBufToRadio.DataFunction.ImmediateData;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Numbered 0 to 2; both mapping methods switch over exactly these three values.
        /// </summary>
        public enum Priorities
        {
            Normal = 0,
            Immediate = 1,
            ImmediateWithInterrupt = 2,
        }


        public enum Destinations
        {
            RalreNex = 0,
            Radio = 1,
        }

        #endregion
    }
}
