using System;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions
{
    /// <summary>
    /// Runs a handler of the pool. Shares the ExecuteHandler function ID with the deferred and
    /// cancelling forms; here bits 5 to 7 of the header carry the prerequisite (0 to 4).
    /// </summary>
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithHandler)]
    [ElItemLocalization(ElCulture.En, "Execute the Handler", "")]
    [ElItemLocalization(ElCulture.Ru, "Выполнить Обработчик", "")]
    [XmlType(TypeName = "Handler_Execute")]
    public class SwiftElFuncExecuteHandlerFromPool : SwiftElFunction
    {
        /// <summary>
        /// These values go into three header bits, so none may exceed 7.
        /// </summary>
        public enum PrerequisiteToContinue : byte
        {
            Any = 0,
            HandlerHasExecuted = 1,
            HandlerHasNotExecuted = 2,
            WhileHandlerHasExecuted = 3,
            WhileHandlerHasNotExecuted = 4
        }

        private string m_handlerName = string.Empty;
        private PrerequisiteToContinue m_continueIf = PrerequisiteToContinue.Any;

        public SwiftElFuncExecuteHandlerFromPool()
            : base(SwiftFunID.ExecuteHandler)
        {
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
                // The name is checked against the pool on every set, not only in Validate.
                OnValidated(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            }
        }

        [XmlAttribute]
        public PrerequisiteToContinue ContinueIf
        {
            get { return m_continueIf; }
            set
            {
                m_continueIf = value;
                OnPropertyChanged("ContinueIf");
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            result.NestedValidation(this.ValidatePropHandlerName(HandlerName, "HandlerName"));
            // ContinueIf is checked too because its value ends up in the header bits.
            result.NestedValidation(ContinueIf.ValidateEnum("ContinueIf"));
            return result;
        }

        public override void RenderParameters(Stream stream)
        {
            // The handler is referenced by its memory offset in the pool, not by name. The offset
            // is written big-endian in 16 bits, so anything above 65535 is cut.
            var memOffset = this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(m_handlerName);
            // Function ID in bits 0 to 4, ContinueIf in bits 5 to 7. For example, ContinueIf 2
            // adds 0x40. This requires FunID to stay below 32.
            stream.WriteByte((byte)((int)FunID | (int)ContinueIf << 5));
            SwiftFormatter.WriteBeUInt16(stream, (UInt16)memOffset);
        }
    }
}
