/*
 * Renders a report entry that carries two variable parameters under a selectable event code. The
 * header byte combines FunID and Control, the next byte is the event, and both parameters follow
 * as uints from ToUint, packed in order. This function's event enum also supplies the
 * ExtendedEvent code used by the extended-event function.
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
    /// Добавляет пару именованных значений "SwiftElVarParam" с динамическим флагом (TUserEventW2Param2...4) к отчету
    /// с указанием дальнейших действий и приоритетов по отправке отчета
    /// </summary>
    [UsedImplicitly]
    [ElGroup(ElGroup.Actions, ElGroup.ActionOfAddingDataToTheReport)]
    [ElItemLocalization(ElCulture.En,
      "Add a named value to a report with indication of further actions and priorities of sending report")]
    [ElItemLocalization(ElCulture.Ru,
      "Добавить пару именованных значений \"SwiftElVarParam\" с динамическим флагом (TUserEventW2Param2...4) к отчету с указанием дальнейших действий и приоритетов по отправке отчета")]
    //
    [XmlType(TypeName = "TraceEvent_W2VarParam")]
    public class SwiftElFuncTraceUserEventW2VarParam : SwiftElFuncTraceEventBase
    {
        /// <summary>
        /// Byte-sized because RenderParameters writes the chosen member directly as the second byte
        /// of the entry.
        /// </summary>
        public enum EventW2Variable : byte
        {
            UserEventW2Param2 = 137,
            UserEventW2Param3 = 138,
            UserEventW2Param4 = 139,
            ExtendedEvent = 140,
            IndoorData = 147,
        }


        // Событие
        private EventW2Variable m_event = EventW2Variable.UserEventW2Param2;

        /// <summary>
        /// Тип расширенного события 
        /// </summary>
        [XmlAttribute]
        public EventW2Variable Event
        {
            get { return m_event; }
            // Unlike the guarded setters in the extended-event function, this one notifies even
            // when the same event is assigned again.
            set { m_event = value; OnPropertyChanged("Event"); }
        }

        // Параметры 
        private SwiftElVarParam m_param1;
        private SwiftElVarParam m_param2;

        [UsedImplicitly]
        public SwiftElFuncTraceUserEventW2VarParam()
        {
            // Assigning through the properties gives each new parameter its owner name and parent
            // from the start.
            this.Param1 = new SwiftElVarParam();
            this.Param2 = new SwiftElVarParam();
        }

        public SwiftElVarParam Param1
        {
            get
            {
                return this.m_param1;
            }
            set
            {
                this.m_param1 = value;
                // A value equal to default(SwiftElVarParam) is stored without an owner name or
                // parent, and a change notification is raised in both cases.
                if (!Object.Equals(this.m_param1, default(SwiftElVarParam)))
                {
                    this.m_param1.OwnerPropertyName = "Param1";
                    this.m_param1.SetParent(this);
                }
                OnPropertyChanged("Param1");
            }
        }

        public SwiftElVarParam Param2
        {
            get
            {
                return this.m_param2;
            }
            set
            {
                this.m_param2 = value;
                if (!Object.Equals(this.m_param2, default(SwiftElVarParam)))
                {
                    this.m_param2.OwnerPropertyName = "Param2";
                    this.m_param2.SetParent(this);
                }
                OnPropertyChanged("Param2");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // Control is shifted into bit 5 and above and ORed with FunID; any Control bits that
            // land past bit 7 are dropped by the byte cast.
            stream.WriteByte((byte)((byte)FunID | (byte)Control << 5));
            stream.WriteByte((byte)Event);
            // In the stream, Param1 comes before Param2, each as a packed uint.
            SwiftFormatter.PackU32var(stream, Param1.ToUint());
            SwiftFormatter.PackU32var(stream, Param2.ToUint());
        }
    }
}
