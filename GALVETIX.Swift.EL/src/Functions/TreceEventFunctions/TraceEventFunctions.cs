using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
    /// \brief [en] Adding named value pair of \"Global Variables\" with dynamic flag (TUserEventW2Param2...4) to a report with further actions and instructions on prioritizing a report
    /// \brief [ru] Добавить пару именованных значений \"Глобальных Переменных\" с динамическим флагом (TUserEventW2Param2...4) к отчету с указанием дальнейших действий и приоритетов по отправке отчета
    [ElItemLocalization(ElCulture.En,
        "Add a named Global Variable to a report with indication of further actions and priorities of sending report"
        , "")]
    [ElItemLocalization(ElCulture.Ru,
        "Добавить пару именованных значений \"Глобальных Переменных\" с динамическим флагом (TUserEventW2Param2...4) к отчету с указанием дальнейших действий и приоритетов по отправке отчета"
        , "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TraceEvent_W2Variable")]
    // ReSharper disable once InconsistentNaming
    public class SwiftElFuncTraceUserEventW2Variable : SwiftElFuncTraceEventBase
    {
        /// <summary>
        /// These byte values are event codes written right after the header byte; they must match
        /// what the device expects for each event type.
        /// </summary>
        public enum TEventW2Variable : byte
        {
            TUserEventW2Param2 = 0x89,
            TUserEventW2Param3 = 0x8A,
            TUserEventW2Param4 = 0x8B,
            TIndoorData = 0x93
        }

        private TEventW2Variable m_event = TEventW2Variable.TUserEventW2Param2;
        private GlobalVariable.TGlobalVariable m_param1 = GlobalVariable.TGlobalVariable.UserVariable1;
        private GlobalVariable.TGlobalVariable m_param2 = GlobalVariable.TGlobalVariable.UserVariable1;


        [XmlAttribute]
        public TEventW2Variable Event
        {
            get { return m_event; }
            set
            {
                m_event = value;
                OnPropertyChanged("Event");
            }

        }


        [XmlAttribute("Variable")]
        public GlobalVariable.TGlobalVariable Param1
        {
            get { return m_param1; }
            set
            {
                m_param1 = value;
                OnPropertyChanged("Param1");
            }
        }

        [XmlAttribute("Variable2")]
        public GlobalVariable.TGlobalVariable Param2
        {
            get { return m_param2; }
            set
            {
                m_param2 = value;
                OnPropertyChanged("Param2");
            }
        }

        /// <summary>
        /// Layout: a header byte holding the function ID with the Control value in bits 5..7, the
        /// event code byte, then both variable IDs in variable-length form, in this order.
        /// </summary>
        public override void RenderParameters(System.IO.Stream stream)
        {
            // Control is shifted into bits 5..7, so only its low three bits survive the byte cast.
            stream.WriteByte((Byte)((Byte)FunID | (Byte)Control << 5));
            stream.WriteByte((Byte)Event);
            SwiftFormatter.PackU32var(stream, (UInt32)Param1);
            SwiftFormatter.PackU32var(stream, (UInt32)Param2);

        }



    }

    /// \brief [en] Adding a Named Value and a \"Global Variable\" to a report with flag TUserEventW2Param1 and further actions and instructions on prioritizing a report
    /// \brief [ru] Добавить Значение и \"глобальную переменную\" в отчет с флагом TUserEventW2Param1 и указанием дальнейших действий и приоритетов по отправке отчета
    [ElItemLocalization(ElCulture.En,
        "Add a Named Value in a report indicating further actions and priorities of sending report"
        , "")]
    [ElItemLocalization(ElCulture.Ru,
        "Добавить Значение и \"глобальную переменную\" в отчет с флагом TUserEventW2Param1 и указанием дальнейших действий и приоритетов по отправке отчета"
        , "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TraceEvent_WConstParamAndVariable")]
    public class SwiftElFuncTraceUserEventWConstParamAndVariable : SwiftElFuncTraceEventBase
    {
        public enum TEventWConst : byte
        {
            TUserEventW2Param1 = 0x88
        }


        private UInt32 m_param1;
        /// <summary>
        /// The event code is fixed for this action; as a readonly field it is not serialized, so
        /// the XML holds only the constant and the variable.
        /// </summary>
        private readonly TEventWConst Event = TEventWConst.TUserEventW2Param1;


        [XmlAttribute("Constant")]
        public uint Param1
        {
            get { return m_param1; }
            set
            {
                m_param1 = value;
                OnPropertyChanged("Param1");
            }
        }

        private GlobalVariable.TGlobalVariable m_param2 = GlobalVariable.TGlobalVariable.UserVariable1;

        [XmlAttribute("Variable")]
        public GlobalVariable.TGlobalVariable Param2
        {
            get { return m_param2; }
            set
            {
                m_param2 = value;
                OnPropertyChanged("Param2");
            }
        }

        /// <summary>
        /// Layout: header byte, fixed event code 0x88, the constant value, then the variable ID;
        /// both of the last two use the variable-length packing.
        /// </summary>
        public override void RenderParameters(System.IO.Stream stream)
        {
            stream.WriteByte((Byte)((Byte)FunID | (Byte)Control << 5));
            stream.WriteByte((Byte)Event);
            // The constant is sent as a value, while Param2 below is sent as a variable
            // identifier; swapping the two calls would change their meaning on the device.
            SwiftFormatter.PackU32var(stream, Param1);
            SwiftFormatter.PackU32var(stream, (UInt32)Param2);
        }
    }

    /// \brief [en] Adding a Global Variable of the value of the report with further actions and instructions on prioritizing a report
    /// \brief [ru] Добавить именованное значение \"Глобальной Переменной\" с динамическим флагом (TUserEventW2Param2...4) к отчету с указанием дальнейших действий и приоритетов по отправке отчета
    [ElItemLocalization(ElCulture.En,
        "Add a named Global Variable to a report with indication of further actions and priorities of sending report"
        , "")]
    [ElItemLocalization(ElCulture.Ru,
        "Добавить именованное значение \"Глобальной Переменной\" с динамическим флагом (TUserEventW2Param2...4) к отчету с указанием дальнейших действий и приоритетов по отправке отчета"
        , "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TraceEvent_WVariable")]
    public class SwiftElFuncTraceUserEventWVariable : SwiftElFuncTraceEventBase
    {
        public enum TEventWVariable : byte
        {
            TBatteryDischarge = 0x82,
            TObFun = 0x83,
            UserEventWParam2 = 0x85,
            UserEventWParam3 = 0x86,
            UserEventWParam4 = 0x87
        }

        private TEventWVariable m_event = TEventWVariable.UserEventWParam2;

        private GlobalVariable.TGlobalVariable m_param = GlobalVariable.TGlobalVariable.UserVariable1;


        [XmlAttribute]
        public TEventWVariable Event
        {
            get { return m_event; }
            set
            {
                m_event = value;
                OnPropertyChanged("Event");
            }

        }


        [XmlAttribute("Variable")]
        public GlobalVariable.TGlobalVariable Param
        {
            get { return m_param; }
            set
            {
                m_param = value;
                OnPropertyChanged("Param");
            }
        }

        /// <summary>
        /// Layout: header byte, event code, then one variable ID in variable-length form.
        /// </summary>
        public override void RenderParameters(System.IO.Stream stream)
        {
            stream.WriteByte((Byte)((Byte)FunID | (Byte)Control << 5));
            stream.WriteByte((Byte)Event);
            SwiftFormatter.PackU32var(stream, (UInt32)Param);
        }



    }
}
