/*
 * Describes a condition on whether a named deferred handler has started, and the chosen state also
 * serves as the condition ID. The handler name is validated on assignment and in Validate.
 * RenderParameters resolves the name to an offset in the configuration's handler pool, then writes
 * the state byte (plus 0x80 unless it is the last condition) and the offset as a big-endian 16-bit
 * number. An unknown name aborts rendering with an exception.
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
    [ElItemLocalization(ElCulture.En, "Get the state of deferred Handler", "State of deferred handler")]
    [ElItemLocalization(ElCulture.Ru, "Получить состояние отложенного Обработчика", "Состояние отложенного обработчика")]
    [XmlType(TypeName = "If_Handler_state")]
    public class SwiftElConditionStateOfTheDeferredHandler : SwiftElCondition
    {
        /// <summary>
        /// Each member takes its value from a SwiftConditionID, so casting the state to byte gives
        /// the ID that is written to the stream.
        /// </summary>
        public enum HandlerState : byte
        {
            HandlerHasStarted = (byte)SwiftConditionID.DeferredHandlerIsStarted,
            HandlerHasNotStarted = (byte)SwiftConditionID.DeferredHandlerIsNotStarted
        }

        private HandlerState m_result = HandlerState.HandlerHasStarted;
        private string m_handlerName = string.Empty;

        [XmlAttribute("State")]
        public HandlerState Result
        {
            get
            {
                return m_result;
            }
            set
            {
                m_result = value;
                OnPropertyChanged("State");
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
                // Validation follows the change notification on every assignment and uses the same
                // check as Validate.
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
            // MemOffsetOf returns -1 when the name is not in the pool; any other value is used as
            // the offset.
            int handlerRefMem = this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(m_handlerName);
            if (handlerRefMem == -1)
            {
                throw new WrongReferenceRenderException(this,
                                                                                                          "Handler '" + m_handlerName +
                                                                                                          "' is not found in SwiftHandlersPool.");
            }
            int idx = (byte)Result;
            if (!islast)
            {
                // A state ID of 0x05, for example, becomes 0x85 when islast is false.
                idx |= 0x80;
            }
            stream.WriteByte((byte)idx);
            // The cast keeps only the low 16 bits, so the offset must be below 65536 to be
            // referenced correctly.
            SwiftFormatter.WriteBeUInt16(stream, (ushort)handlerRefMem);
        }
    }
}
