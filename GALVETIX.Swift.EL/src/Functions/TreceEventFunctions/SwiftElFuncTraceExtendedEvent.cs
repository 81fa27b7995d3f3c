/*
 * Renders a report entry for an extended event: a header byte, the shared ExtendedEvent code, the
 * chosen event number as a constant parameter, then one parameter value.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
    /// <summary>
    /// Добавляет значения в отчет с TDOP и флагом TraceExtendedEvent, сопровождаемый двумя значениями "SwiftElParam"
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionOfAddingDataToTheReport)]
    [ElItemLocalization(ElCulture.En,
        "Add a named value to a report with indication of further actions and priorities of sending report", "TraceExtendedEvent")]
    [XmlType]
    public class SwiftElFuncTraceExtendedEvent : SwiftElFuncTraceEventBase
    {
        /// <summary>
        /// Each value is converted to a constant SwiftElParam and written as the first parameter
        /// after the ExtendedEvent code.
        /// </summary>
        public enum ExtendedEvents:uint
        {
            Rollover = 0x0000,
            SpeedLimit = 0x0001,
            Button = 0x0002,
            Call = 0x0003,
            SafeDriving = 0x0004,
            Channel = 0x0005
        }

        /// <summary>
        /// Тип расширенного события 
        /// </summary>
        ExtendedEvents m_event;
        public ExtendedEvents Event
        {
            get { return m_event; }
            set { if (m_event != value) { m_event = value; OnPropertyChanged("Event"); } }
        }

        //----------------
        // Параметр
        SwiftElParam m_param = (SwiftElParam)0u;
        public SwiftElParam Param
        {
            get { return m_param; }
            set
            {
                // The comparison is by reference, so assigning a different parameter object with
                // the same value still raises a change notification.
                if (!object.ReferenceEquals(m_param, value))
                {
                    m_param = value;
                    OnPropertyChanged("Param");
                }
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // Control is shifted into bit 5 and above and ORed with FunID. For example, FunID 0x05
            // with Control 2 gives 0x05 | 0x40 = 0x45.
            stream.WriteByte((byte)((byte)FunID | (byte)Control << 5));
            // The code comes from the W2VarParam function's enum, so both functions write the same
            // ExtendedEvent value.
            stream.WriteByte((byte)SwiftElFuncTraceUserEventW2VarParam.EventW2Variable.ExtendedEvent);
            ((SwiftElParam)(uint)m_event).RenderParameters(stream);
            m_param.RenderParameters(stream);
        }
    }
}
