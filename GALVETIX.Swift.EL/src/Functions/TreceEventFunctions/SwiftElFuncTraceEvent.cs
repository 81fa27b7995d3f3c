/*
 * Adds a trace event to the report. Rendering writes the TraceEvent opcode with the inherited
 * Control value in bits 5–7, then the chosen TEvent as one byte. Both are saved as the XML
 * attributes Control and Event.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionOfAddingDataToTheReport)]
    [ElItemLocalization(ElCulture.En, "Add to report the value of the Global Variable to a report with indication of further actions and priorities of sending report", "Add to report")]
    [ElItemLocalization(ElCulture.Ru, "Добавить в отчет значение \"глобальной переменной\" к отчету с указанием дальнейших действий и приоритетов по отправке отчета", "Добавить в отчет")]

    [ElItemDescription]

    [XmlType(TypeName = "TraceEvent")]
    public class SwiftElFuncTraceEvent : SwiftElFuncTraceEventBase
    {
        private TEvent _event;

        [XmlAttribute("Event")]
        public TEvent Event
        {
            get { return _event; }
            set
            {
                _event = value;
                OnPropertyChanged("Event");
            }
        }

        //***********************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // Only the low three bits of Control fit in the opcode after the shift and the byte
            // cast.
            b |= (byte) (((byte) Control) << 5);

            stream.WriteByte(b);

            // Cast to byte, so only the low eight bits of the event code are written.
            stream.WriteByte((byte) Event);
        }

        //********************************************
    }
}
