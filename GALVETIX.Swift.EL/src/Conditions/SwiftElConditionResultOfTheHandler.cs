/*
 * Describes a condition on the result of a named handler. The handler name is validated when it is
 * set and again in Validate. RenderParameters resolves the name to a memory offset in the
 * configuration's handler pool, then writes one byte holding the HandlerResult value (plus 0x80
 * unless it is the last condition) followed by the offset as a big-endian 16-bit number.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Conditions
{
    [ElGroup(ElGroup.Conditions, ElGroup.ConditionsForHandlers)]
    [ElItemLocalization(ElCulture.En, "Get the result of Handler", "Result of handler execution")]
    [ElItemLocalization(ElCulture.Ru, "Получить результат выполнения Обработчика", "Результат выполнения обработчика")]
    [XmlType(TypeName = "If_Handler_Result")]
    public class SwiftElConditionResultOfTheHandler : SwiftElCondition
    {
        private HandlerResult m_result = HandlerResult.HandlerHasExecuted;
        private string m_handlerName = string.Empty;

        [XmlAttribute("Result")]
        public HandlerResult Result
        {
            get
            {
                return m_result;
            }
            set
            {
                m_result = value;
                OnPropertyChanged("Result");
            }
        }

        [XmlAttribute]
        public string HandlerName
        {
            get
            {
                return m_handlerName;
            }
            set
            {
                m_handlerName = value;
                OnPropertyChanged("HandlerName");
                // Validation runs on every assignment, after the change notification, and uses the
                // same check as Validate.
                OnValidated(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            }
        }

        public override ValidationObjectInfo Validate()
        {
            ValidationObjectInfo validationInfo = base.Validate();

            validationInfo.NestedValidation(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            return validationInfo;
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            // The pool lookup returns -1 for an unknown name. Rendering then stops with
            // WrongReferenceRenderException rather than writing a reference.
            int handlerRefMem = this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(m_handlerName);
            if (handlerRefMem == -1)
            {
                throw new WrongReferenceRenderException(this,
                                                                                                          "Handler '" + m_handlerName +
                                                                                                          "' is not found in SwiftHandlersPool.");
            }
            // The result value itself serves as the condition ID byte; no separate ID is written.
            int idx = (byte)Result;
            if (!islast)
            {
                idx |= 0x80;
            }
            stream.WriteByte((byte)idx);
            // Only the low 16 bits of the offset are written. An offset of 0x0120 is written as
            // 0x01 0x20, and offsets above 65535 lose their high bits.
            SwiftFormatter.WriteBeUInt16(stream, (ushort)handlerRefMem);
        }
    }
}
