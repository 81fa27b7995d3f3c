using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions
{
    /// <summary>
    /// <para/>Specifies the function ElEx. CaptureSequence - copies hex data to the RxData memory buffer
    /// <para/>Usage in EN: CaptureSequenceToRxDataBuffer
    /// <para/>Используется в RU: CaptureSequenceToRxDataBuffer
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Capture a sequence to RxData buffer", "")]
    [ElItemLocalization(ElCulture.Ru, "Захватить последовательность в буфер RxData", "")]
    [XmlType(TypeName = "CaptureSequenceToRxDataBuffer")]
    public class CaptureSequenceToRxDataBuffer : SwiftElFuncExBase
    {
        /// <summary>
        /// The handler name is empty by default. It is resolved to a memory offset only at render
        /// time.
        /// </summary>
        private string m_completionHandler = string.Empty;

        /// <summary>
        /// <para/>Specifies the name of the handler that will be executed when successfully captured from the sequence.
        /// <para/>Usage in EN: CaptureSequenceToRxDataBuffer.CompletionHandler
        /// <para/>Используется в RU: CaptureSequenceToRxDataBuffer.CompletionHandler
        /// </summary>
        [XmlAttribute]
        public string CompletionHandler
        {
            get
            {
                return m_completionHandler;
            }
            // The change is raised before validation, so listeners see the new name even when it
            // is invalid.
            set
            {
                m_completionHandler = value;
                OnPropertyChanged("CompletionHandler");
                OnValidated(this.ValidatePropHandlerName(value, "CompletionHandler"));
            }
        }

        /// <summary>
        /// <para/>Specifies the offset in the buffer from the beginning.
        /// <para/>Usage in EN: CaptureSequenceToRxDataBuffer.Offset
        /// <para/>Используется в RU: CaptureSequenceToRxDataBuffer.Offset
        /// </summary>
        public SwiftElParam Offset
        {
            get
            {
                // The offset lives in parameter slot 0, which is the single slot passed to the
                // base constructor (0, 1).
                return this.Params[0];
            }
            set
            {
                this.Params[0] = value;
                ResetProperty("Offset", 0, this);
                OnPropertyChanged("Offset");
            }
        }

        /// <summary>
        /// <para/>Initializes a new instance of the CaptureSequenceToRxDataBuffer class.
        /// <para/>Usage in EN: new CaptureSequenceToRxDataBuffer()
        /// <para/>Используется в RU: new CaptureSequenceToRxDataBuffer()
        /// </summary>
        public CaptureSequenceToRxDataBuffer() : base(SwiftFunID.CaptureSequence, 0, 1)
        {
            ResetProperty("Offset", 0, this);
        }

        public override ValidationObjectInfo Validate()
        {
            var validationResult = base.Validate();


            validationResult.NestedValidation(this.ValidatePropHandlerName(this.CompletionHandler, "CompletionHandler"));

            // The range check runs only for a literal value. A linked or variable offset has no
            // ParamValue and is not checked here.
            if (Offset.ParamValue != null)
            {
                validationResult.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("Offset", (int)Offset.ParamValue.Value));
            }
                
            return validationResult;
        }

        public override void RenderParameters(System.IO.Stream stream)
        {
            // The handler offset is truncated to 16 bits. An offset beyond 0xFFFF would wrap.
            ushort CompletionHandleMemOffset = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(CompletionHandler);

            // Byte order: the bare FunID with no sub field, then the big-endian handler offset,
            // then the offset parameter.
            stream.WriteByte((byte)FunID);
            SwiftFormatter.WriteBeUInt16(stream, CompletionHandleMemOffset);
            this.Params[0].RenderParameters(stream);
        }
    }
}
