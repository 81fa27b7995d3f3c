/*
 * Adds a user event with a constant parameter to the report. Rendering writes the TraceEvent
 * opcode with Control in bits 5–7, the fixed event code 132, then Param via
 * SwiftFormatter.PackU32var. Only Control and Constant are stored in XML, because the event code
 * is a constant, not a property.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionOfAddingDataToTheReport)]
    [ElItemLocalization(ElCulture.En, "Add to report the value", "")]
    [ElItemLocalization(ElCulture.Ru, "Добавить в отчет значение и передать с флагом UserEventWParam1", "")]
    [XmlType(TypeName = "TraceEvent_WConstParam")]
    public class SwiftElFuncTraceUserEventWConstParam : SwiftElFuncTraceEventBase
    {
        public enum TEventWConst : byte
        {
            UserEventWParam1 = 132,
        }

        /// <summary>
        /// A private const, so every instance writes the same event byte 132 and no instance can
        /// change it.
        /// </summary>
        private const TEventWConst Event = TEventWConst.UserEventWParam1;

        private uint _param;
        [XmlAttribute("Constant")]
        public uint Param
        {
            get { return _param; }
            set
            {
                _param = value;
                OnPropertyChanged("Param");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            b |= (byte) (((byte) Control) << 5);

            stream.WriteByte(b);

            stream.WriteByte((byte) Event);
            SwiftFormatter.PackU32var(stream, _param);
        }
    }
}
