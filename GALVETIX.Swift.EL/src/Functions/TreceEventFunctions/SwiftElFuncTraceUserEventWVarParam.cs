/*
 * Renders a report entry with one variable parameter under an event code chosen from
 * EventWVariable. It follows the two-parameter form: a header byte from FunID and Control, the
 * event byte, then the parameter as a packed uint.
 */
using System;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
    /// <summary>
    /// Добавляет именованное значение "SwiftElVarParam" с динамическим флагом (TUserEventW2Param2...4) к отчету
    /// с указанием дальнейших действий и приоритетов по отправке отчета
    /// </summary>
    [UsedImplicitly]
    [ElGroup(ElGroup.Actions, ElGroup.ActionOfAddingDataToTheReport)]
    [ElItemLocalization(ElCulture.En,
      "Add a named Variable to a report with indication of further actions and priorities of sending report")]
    [ElItemLocalization(ElCulture.Ru,
      "Добавить именованное значение \"SwiftElVarParam\" с динамическим флагом (TUserEventW2Param2...4) к отчету с указанием дальнейших действий и приоритетов по отправке отчета")]
    //
    [XmlType(TypeName = "TraceEvent_WVarParam")]
    public class SwiftElFuncTraceUserEventWVarParam : SwiftElFuncTraceEventBase
    {
        /// <summary>
        /// These codes, 130 to 135, do not overlap the two-parameter entry's codes 136 to 140 and
        /// 147.
        /// </summary>
        public enum EventWVariable : byte
        {
            BatteryDischarge = 130,
            ObFun = 131,
            UserEventWParam2 = 133,
            UserEventWParam3 = 134,
            UserEventWParam4 = 135,
        }


        // Событие
        private EventWVariable m_event = EventWVariable.UserEventWParam2;

        /// <summary>
        /// Тип расширенного события 
        /// </summary>
        [XmlAttribute]
        public EventWVariable Event
        {
            get { return m_event; }
            set { m_event = value; OnPropertyChanged("Event"); }
        }

        // Параметр 
        private SwiftElVarParam m_param;

        [UsedImplicitly]
        public SwiftElFuncTraceUserEventWVarParam()
        {
            this.Param = new SwiftElVarParam();
        }

        public SwiftElVarParam Param
        {
            get
            {
                return this.m_param;
            }
            set
            {
                this.m_param = value;
                // The parameter is attached under the name Param only when it differs from
                // default(SwiftElVarParam); the notification is raised in both cases.
                if (!Object.Equals(this.m_param, default(SwiftElVarParam)))
                {
                    this.m_param.OwnerPropertyName = "Param";
                    this.m_param.SetParent(this);
                }
                OnPropertyChanged("Param");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // Same header as the other trace functions. For example, FunID 0x03 with Control 1
            // gives 0x23.
            stream.WriteByte((byte)((byte)FunID | (byte)Control << 5));
            stream.WriteByte((byte)Event);
            // Only this one parameter follows the event byte, packed from the value ToUint
            // returns.
            SwiftFormatter.PackU32var(stream, Param.ToUint());
        }
    }
}
