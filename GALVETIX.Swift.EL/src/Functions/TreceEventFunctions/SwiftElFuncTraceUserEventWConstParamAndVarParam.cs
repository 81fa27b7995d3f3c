/*
 * Renders a report entry that always uses event code 136 (UserEventW2Param1) and carries one raw
 * uint constant followed by one variable parameter. The event is a private constant, so only the
 * constant and the variable parameter can be set.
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
    /// Добавляет ОДНО константное значение "Uint32" и ОДНО значения "SwiftElParam",
    /// начиная с фласа TUserEventW2Param1 к отчету с указанием дальнейших действий и
    /// приоритетов по отправке отчета
    /// </summary>
    [UsedImplicitly]
    [ElGroup(ElGroup.Actions, ElGroup.ActionOfAddingDataToTheReport)]
    [ElItemLocalization(ElCulture.En,
      "Add a Named Value in a report indicating further actions and priorities of sending report")]
    [ElItemLocalization(ElCulture.Ru,
      "Добавить Значение и \"глобальную переменную\" в отчет с флагом TUserEventW2Param1 и указанием дальнейших действий и приоритетов по отправке отчета")]
    //
    [XmlType(TypeName = "TraceEvent_WConstParamAndVarParam")]
    public class SwiftElFuncTraceUserEventWConstParamAndVarParam : SwiftElFuncTraceEventBase
    {
        public enum EventWConst : byte
        {
            UserEventW2Param1 = 136,
        }

        // Событие
        private const EventWConst Event = EventWConst.UserEventW2Param1;

        // Параметры 
        private uint m_param1;
        private SwiftElVarParam m_param2;

        [UsedImplicitly]
        public SwiftElFuncTraceUserEventWConstParamAndVarParam()
        {
            this.Param2 = new SwiftElVarParam();
        }

        /// <summary>
        /// Serialized as the XML attribute "Constant" and packed into the stream as it is, with no
        /// conversion.
        /// </summary>
        [XmlAttribute("Constant")]
        public uint Param1
        {
            get { return m_param1; }
            set { m_param1 = value; OnPropertyChanged("Param1"); }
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
                // A default value is kept without an owner or parent; any other value is attached
                // under the name Param2.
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
            stream.WriteByte((byte)((byte)FunID | (byte)Control << 5));
            stream.WriteByte((byte)Event);
            // Entry layout: header byte, event byte 136, the packed constant, then the packed
            // value of Param2.
            SwiftFormatter.PackU32var(stream, Param1);
            SwiftFormatter.PackU32var(stream, Param2.ToUint());
        }
    }
}
