/*
 * Defines configurable action blocks, each tied to a Swift function ID and given a localized name
 * and an XML element name by its attributes. Property setters store values and raise change
 * notifications, and some also report validation at once. Validate() merges the base result with
 * the same property checks. Three blocks override RenderParameters: each writes one header byte
 * with the function ID in the low bits and an operation selector shifted into bits 5–7, then its
 * own fields. Blocks that name a handler resolve it through the configuration's SwiftHandlersPool
 * only when rendering, so the handler must be in the pool by then.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.EL.Functions
{
    /// <summary>
    /// Drives a radio output pin through the shared control-and-value base. Parameter 0 selects the
    /// RTS pin.
    /// </summary>
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
    [ElItemLocalization(ElCulture.En, "Set logic level on the RTS Pin (SPLC1000)", "RTS Pin control (SPLC1000)")]
    [ElItemLocalization(ElCulture.Ru, "Установить на Контакте RTS логический уровень (SPLC1000)", "Управление контактом RTS (SPLC1000)")]
    [XmlType(TypeName = "OutputRtsPin_Set")]
    public class SwiftElFuncSetRtsPin : SwiftElFuncWControlAndValueBase
    {
        /// <summary>
        /// The numeric values are the control codes sent to the device, so they must not be
        /// renumbered.
        /// </summary>
        public enum TRtsPinControl : byte
        {
            /// <summary>
            /// These three codes match the Vibro block's TPinControl values one for one, so both
            /// blocks send the same control bytes.
            /// </summary>
            ClearOutput = 3,
            SetOutput = 4,
            ToggleOutput = 5
        }

        [XmlAttribute]
        public TRtsPinControl Control
        {
            // Control has no field of its own: it reads and writes the base's m_nControl, casting
            // between byte and enum, so a stored byte outside 3–5 reads back as an unnamed enum
            // value.
            get { return (TRtsPinControl)m_nControl; }
            set
            {
                m_nControl = (Byte)value;
                OnPropertyChanged("Control");
            }
        }

        /// <summary>
        /// XmlSerializer calls this parameterless constructor and then applies any Control
        /// attribute, so ToggleOutput (5) stays only when the XML has none.
        /// </summary>
        public SwiftElFuncSetRtsPin()
            : base(FunSubID.ElFunSetRadioOutputPinState)
        {
            // Assigning through the property stores 5 in m_nControl and raises a change
            // notification while the object is still being built.
            Control = TRtsPinControl.ToggleOutput;
            // The pin selector differs from the Vibro block only in this value (0 here, 24 there).
            m_Param = new SwiftElParam
            {
                ParamValue = 0u
            };
        }

        /// <summary>
        /// No RTS-specific checks are added; the result is exactly the base validation.
        /// </summary>
        public override ValidationObjectInfo Validate()
        {
            return base.Validate();
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Reset accelerometer reference vector (OB only)", "")]
    [ElItemLocalization(ElCulture.Ru, "Сброс эталонного вектора акселерометра (OB only)", "")]
    [XmlType(TypeName = "ResetAccRefVectorInfo")]
    public class SwiftElFuncResetAccRefVectorInfo : SwiftElFunction
    {
        /// <summary>
        /// Only the function ID is passed; this block adds no fields, so validation and rendering
        /// come unchanged from SwiftElFunction.
        /// </summary>
        public SwiftElFuncResetAccRefVectorInfo()
            : base(SwiftFunID.ResetAccRefVectorInfo)
        {
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Restore User Data", "")]
    [ElItemLocalization(ElCulture.Ru, "Восстановить пользовательские данные", "")]
    [XmlType(TypeName = "RestoreUserData")]
    public class SwiftElFuncRestoreUserData : SwiftElFunction
    {
        /// <summary>
        /// Like StoreUserData below, this block carries nothing but its function ID.
        /// </summary>
        public SwiftElFuncRestoreUserData()
            : base(SwiftFunID.RestoreUserData)
        {
        }
    }

    /// <summary>
    /// Renders a fixed 7 in the upper three bits of the header, then four address bytes, then the
    /// port as a variable-length integer.
    /// </summary>
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ParametrsSetting)]
    [ElItemLocalization(ElCulture.En, "Setting RalreNex radioserver IP address", "Radioserver IP address")]
    [ElItemLocalization(ElCulture.Ru, "Установка IP адреса Радиосервера RalreNex", "IP Адрес Радиосервера")]
    [XmlType(TypeName = "RadioServer_IPAddress_Set")]
    public class SwiftElFuncSetIpTransportParams : SwiftElFunction
    {
        
        
        /// <summary>
        /// The string and the parsed address start out matching and are kept in step by ValidateIp.
        /// </summary>
        private String m_ipString = IPAddress.Any.ToString();
        /// <summary>
        /// Null whenever the last parsed string was not an IPv4 address; RenderParameters refuses
        /// to write anything in that state.
        /// </summary>
        private IPAddress m_ip = IPAddress.Any;
        /// <summary>
        /// Defaults to 4180. The UInt16 type limits the port to 0–65535 before it is packed.
        /// </summary>
        private UInt16 m_port = 4180;
        public SwiftElFuncSetIpTransportParams()
            : base(SwiftFunID.SetTransportParams)
        {
        }

        /// <summary>
        /// Assignment re-parses immediately. An invalid or non-IPv4 string leaves m_ip null.
        /// </summary>
        [XmlAttribute("IP")]
        public String Ip
        {
            get { return m_ipString; }
            set
            {
                // The string is stored before ValidateIp runs because ValidateIp parses
                // m_ipString, not the incoming value.
                m_ipString = value;
                OnPropertyChanged("Ip");
                // Because XML deserialization also goes through this setter, m_ip is refreshed
                // when a configuration is loaded, not only when the user edits the value.
                OnValidated(ValidateIp());
            }
        }

        [XmlAttribute]
        public UInt16 Port
        {
            get { return m_port; }
            set
            {
                // Port is not validated; any UInt16 is accepted and rendered.
                m_port = value;
                OnPropertyChanged("Port");
            }
        }

        /// <summary>
        /// Has the side effect of refreshing m_ip, which RenderParameters writes.
        /// </summary>
        private ValidationInfo ValidateIp()
        {
            IPAddress ip;
            m_ip = IPAddress.TryParse(m_ipString, out ip) && ip.AddressFamily == AddressFamily.InterNetwork ? ip : null;
            return m_ip != null
                ? new ValidationPropertyInfo("Ip", ValidationResults.Success)
                : new ValidationPropertyInfo("Ip", ValidationResults.Invalid, "Properties.Resources.Validation_WrongIP");
        }

        public override ValidationObjectInfo Validate()
        {
            var validationResult = base.Validate();
            // Calling ValidateIp here re-parses m_ipString, so a full validation also
            // resynchronizes m_ip before any later render.
            validationResult.NestedValidation(ValidateIp());
            return validationResult;
        }

        public override void RenderParameters(Stream stream)
        {
            // The check comes before any write, so an invalid address throws without leaving a
            // partial record in the stream.
            if (m_ip == null)
            {
                throw new InvalidPropertyRenderException(this, "Ip", "IP address '" + m_ipString + "' is not a valid IPv4 address.");
            }
            // The function ID sits in the low five bits and 7 in bits 5–7, so IDs must fit below
            // 32.
            stream.WriteByte((byte)((int)FunID | 7 << 5));
            // Writes exactly four bytes, so only an IPv4 address fits the format. GetAddressBytes
            // gives 16 bytes for IPv6.
            stream.Write(m_ip.GetAddressBytes(), 0, 4);
            // The 16-bit port is widened and written with the variable-length 32-bit packer, after
            // the four address bytes.
            SwiftFormatter.PackU32var(stream, Port);
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.Actions)]
    [ElItemLocalization(ElCulture.En, "Store User Data", "")]
    [ElItemLocalization(ElCulture.Ru, "Сохранить пользовательские данные", "")]
    [XmlType(TypeName = "StoreUserData")]
    public class SwiftElFuncStoreUserData : SwiftElFunction
    {
        /// <summary>
        /// No parameters of its own; the counterpart of RestoreUserData above.
        /// </summary>
        public SwiftElFuncStoreUserData()
            : base(SwiftFunID.StoreUserData)
        {
        }
    }

    /// <summary>
    /// Shares the ExecuteHandler function ID with deferred execution. The upper bits (7 here, 5 or
    /// 6 there) select the operation.
    /// </summary>
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithHandler)]
    [ElItemLocalization(ElCulture.En, "Cancel the execution of the Handler", "")]
    [ElItemLocalization(ElCulture.Ru, "Отмена отложенного выполнения Обработчика", "")]
    [XmlType(TypeName = "Canceling_Deffered_Execution")]
    public class SwiftElFuncCancelingDefferedExecutionHandlerFromPool : SwiftElFunction
    {
        /// <summary>
        /// Starts empty rather than null, so the error message built in RenderParameters always has
        /// a string to concatenate.
        /// </summary>
        private string m_handlerName = string.Empty;

        public SwiftElFuncCancelingDefferedExecutionHandlerFromPool()
            : base(SwiftFunID.ExecuteHandler)
        {
        }

        [XmlAttribute]
        public string HandlerName
        {
            get { return m_handlerName; }
            set
            {
                m_handlerName = value;
                OnPropertyChanged("HandlerName");
                // The new name is checked as soon as it is set, but whether it exists in the pool
                // is only checked when rendering.
                OnValidated(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var baseResult = base.Validate();
            baseResult.NestedValidation(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            return baseResult;
        }

        /// <summary>
        /// The payload is three bytes, a header and a 16-bit offset, with no delay field, unlike
        /// the deferred-execution record.
        /// </summary>
        public override void RenderParameters(Stream stream)
        {
            // Handlers are referenced by their memory offset in the pool. -1 means the name was
            // not found.
            var memOffset = this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(m_handlerName);

            // The lookup happens at render time, so renaming or removing the handler after this
            // block is configured is caught only here.
            if (memOffset == -1)
            {
                throw new WrongReferenceRenderException(this, "Handler '" + m_handlerName + "' is not found in SwiftHandlersPool.");
            }
            else
            {
                // 7 << 5 is 0xE0, so a hypothetical FunID of 3 would give a header byte of 0xE3.
                stream.WriteByte((byte)((int)FunID | 7 << 5));
                // The offset is cast to 16 bits and written big-endian, so offsets above 65535
                // would wrap.
                SwiftFormatter.WriteBeUInt16(stream, (UInt16)memOffset);
            }
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithHandler)]
    [ElItemLocalization(ElCulture.En, "Overriding execution of the Handler", "")]
    [ElItemLocalization(ElCulture.Ru, "Переопределение выполнения Обработчика", "")]
    [XmlType(TypeName = "Overriding_Deffered_Execution")]
    public class SwiftElFuncOverridingDefferedExecutionHandlerFromPool : SwiftElFuncDefferedExecuteHandlerFromPool
    {
        /// <summary>
        /// Only the mode differs from the parent: header bits 5–7 carry 6 instead of 5, and the
        /// offset and delay are written the same way.
        /// </summary>
        public SwiftElFuncOverridingDefferedExecutionHandlerFromPool()
            : base(Mode.OverridingDefferedExecution)
        {
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithHandler)]
    [ElItemLocalization(ElCulture.En, "Pending the execution of the Handler", "")]
    [ElItemLocalization(ElCulture.Ru, "Отложенное выполнение Обработчика", "")]
    [XmlType(TypeName = "Deffered_Handler_Execute")]
    public class SwiftElFuncDefferedExecuteHandlerFromPool : SwiftElFunction
    {
        /// <summary>
        /// These values go into bits 5–7 of the header byte, so they must stay below 8.
        /// </summary>
        internal enum Mode : byte
        {
            /// <summary>
            /// 5 &lt;&lt; 5 is 0xA0 and 6 &lt;&lt; 5 is 0xC0; the cancel block uses 7 (0xE0) with
            /// the same function ID.
            /// </summary>
            DefferedExecuteHandler = 5,
            OverridingDefferedExecution = 6
        }

        private String m_handlerName = String.Empty;
        /// <summary>
        /// Defaults to 0. It is written as a variable-length integer after the handler offset.
        /// </summary>
        private uint m_milisecondsDelay;
        /// <summary>
        /// The public constructor keeps this default, so a deserialized parent block always renders
        /// in deferred mode.
        /// </summary>
        private Mode m_mode = Mode.DefferedExecuteHandler;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, so it cannot be replaced by
        /// the mode-taking one.
        /// </summary>
        public SwiftElFuncDefferedExecuteHandlerFromPool()
            : base(SwiftFunID.ExecuteHandler)
        { }

        /// <summary>
        /// Used by subclasses to reuse the rendering with a different mode.
        /// </summary>
        internal SwiftElFuncDefferedExecuteHandlerFromPool(Mode mode)
            : base(SwiftFunID.ExecuteHandler)
        {
            // m_mode is private and has no property, so XmlSerializer never writes it; a
            // deserialized overriding block gets its mode again from its own constructor.
            m_mode = mode;
        }

        [XmlAttribute]
        [HandlersPoolReference]
        public string HandlerName
        {
            get { return m_handlerName; }
            set
            {
                m_handlerName = value;
                OnPropertyChanged("HandlerName");
                OnValidated(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            }
        }

        /// <summary>
        /// The XML attribute is named "Delay" while the property is MilisecondsDelay, so stored
        /// configurations use the short name.
        /// </summary>
        [XmlAttribute("Delay")]
        public uint MilisecondsDelay
        {
            get { return m_milisecondsDelay; }
            set
            {
                m_milisecondsDelay = value;
                OnPropertyChanged("MilisecondsDelay");
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var baseResult = base.Validate();
            // Only the handler name is checked; any delay value is accepted.
            baseResult.NestedValidation(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            return baseResult;
        }

        /// <summary>
        /// Layout: a header byte with the ID and mode, a big-endian 16-bit handler offset, then the
        /// delay as a variable-length integer.
        /// </summary>
        public override void RenderParameters(Stream stream)
        {
            // Same lookup and not-found rule as in the cancel block; the handler must be in the
            // pool before rendering.
            var memOffset = this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(m_handlerName);

            if (memOffset == -1)
            {
                throw new WrongReferenceRenderException(this, "Handler '" + m_handlerName + "' is not found in SwiftHandlersPool.");
            }
            else
            {
                // The mode byte is shifted into bits 5–7 and ORed with FunID, for example mode 6
                // gives FunID | 0xC0.
                stream.WriteByte((byte)((int)FunID | ((byte)m_mode) << 5));
                // Like the cancel block, this truncates the offset to 16 bits and writes it high
                // byte first.
                SwiftFormatter.WriteBeUInt16(stream, (UInt16)memOffset);
                SwiftFormatter.PackU32var(stream, MilisecondsDelay);
            }
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Route RxData To Swift Network Protocol Parser (DT200 only)", "")]
    [ElItemLocalization(ElCulture.Ru, "Route RxData To Swift Network Protocol Parser (DT200 only)", "")]
    [XmlType(TypeName = "RouteRxDataToSwiftNetworkProtocolParser")]
    public class SwiftElFuncRouteRxDataToSwiftNetworkProtocolParser : SwiftElFunction
    {
        /// <summary>
        /// A marker block: only the function ID is rendered.
        /// </summary>
        public SwiftElFuncRouteRxDataToSwiftNetworkProtocolParser()
            : base(SwiftFunID.RouteRxDataToSwiftNetworkProtocolParser)
        { }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
    [ElItemLocalization(ElCulture.En, "Set logic level on the Vibro Pin", "VibroPin control")]
    [ElItemLocalization(ElCulture.Ru, "Установить на Контакте Вибро логический уровень", "Управление контактом вибро")]
    [XmlType(TypeName = "OutputVibroPin_Set")]
    public class SwiftElFuncSetVibroPin : SwiftElFuncWControlAndValueBase
    {
        public enum TPinControl : byte
        {
            ClearOutput = 3,
            SetOutput = 4,
            ToggleOutput = 5
        }

        [XmlAttribute]
        public TPinControl Control
        {
            // Backed by the base's m_nControl, just like the RTS block's Control.
            get { return (TPinControl)m_nControl; }
            set
            {
                m_nControl = (Byte)value;
                OnPropertyChanged("Control");
            }
        }

        public SwiftElFuncSetVibroPin()
            : base(FunSubID.ElFunSetRadioOutputPinState)
        {
            // Toggle is the default, as in the RTS block; deserialization then overwrites it when
            // a Control attribute is present.
            Control = TPinControl.ToggleOutput;
            // Parameter 0 selects the pin; 24 addresses the Vibro pin.
            m_Param = new SwiftElParam
            {
                ParamValue = 24u
            };
        }

        public override ValidationObjectInfo Validate()
        {
            // Only the base validation runs; the fixed pin parameter is not checked here.
            return base.Validate();
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Set the pointer in the receive buffer", "")]
    [ElItemLocalization(ElCulture.Ru, "Установить указатель в буфере приема данных", "")]
    [XmlType(TypeName = "RxData_Set_Offset")]
    public class SwiftElFuncSetRxDataOffset : SwiftElFincEx
    {
        /// <summary>
        /// The offset has no field of its own and lives in the base parameter list as Params[0], so
        /// the parameter and the property can never disagree.
        /// </summary>
        [XmlAttribute]
        public ushort BufOffset
        {
            // Params[0] is created by the base constructor, so index 0 always exists here.
            get { return (ushort)Params[0].ParamValue.Value; }
            set
            {
                // The ushort is widened into the parameter value, and the getter casts it back, so
                // any value 0–65535 round-trips unchanged.
                Params[0].ParamValue = value;
                OnPropertyChanged("BufOffset");
                // The value is read back through the getter before validation; the Tx block passes
                // the setter value directly, and the result is the same.
                OnValidated(SwiftElValidationHelper.ValidatePropBufOffset("BufOffset", BufOffset));
            }
        }

        /// <summary>
        /// Setting the property in the constructor also raises validation for the default offset.
        /// </summary>
        public SwiftElFuncSetRxDataOffset()
            : base(SwiftExFunID.ValueFromRxData, 1)
        {
            BufOffset = 0;
        }

        public override ValidationObjectInfo Validate()
        {
            // The offset is read from Params[0] at call time, so later changes made directly to
            // the parameter are validated too.
            return (ValidationObjectInfo)base.Validate().NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("BufOffset", BufOffset));
        }
    }

    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Set the pointer in the transmission buffer", "")]
    [ElItemLocalization(ElCulture.Ru, "Установить указатель в буфере передачи данных", "")]
    [XmlType(TypeName = "TxData_Set_Offset")]
    public class SwiftElFuncSetTxDataOffset : SwiftElFincEx
    {
        [XmlAttribute]
        public ushort BufOffset
        {
            // Reads the same Params[0] slot the base constructor created for ValueToTxData.
            get { return (ushort)Params[0].ParamValue.Value; }
            set
            {
                Params[0].ParamValue = value;
                OnPropertyChanged("BufOffset");
                OnValidated(SwiftElValidationHelper.ValidatePropBufOffset("BufOffset", value));
            }
        }

        public SwiftElFuncSetTxDataOffset()
            : base(SwiftExFunID.ValueToTxData, 1)
        {
            // Going through the setter stores 0 in Params[0] and raises the change and validation
            // events during construction.
            BufOffset = 0;
        }

        public override ValidationObjectInfo Validate()
        {
            // Mirrors the Rx block: base validation plus the same offset check.
            return (ValidationObjectInfo)base.Validate().NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("BufOffset", BufOffset));
        }
    }
}
