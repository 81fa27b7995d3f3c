using System.Linq;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions
{
    /// <summary>
    /// <para/>Specifies the function ElEx.PlaySequence - playback of hex data from buffer
    /// <para/>Usage: PlaySequence
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Play a sequence from buffer", "")]
    [ElItemLocalization(ElCulture.Ru, "Воспроизвести последовательность из буфера", "")]
    [XmlType(TypeName = "PlaySequence")]
    public class PlaySequence : SwiftElFuncExBase
    {
        /// <summary>
        /// <para/>Specifies the the name of the sequence buffer in the radio (T_Seq_Buffer)
        /// </summary>
        public enum TBuffer : int
        {
            /// <summary>
            /// <para/>Specifies play a sequence from RxData  buffer.
            /// <para/>In a text file: RxBuffer = 0
            /// </summary>
            RxBuffer = 0,

            /// <summary>
            /// <para/>Specifies play a sequence from TxData buffer.
            /// <para/>In a text file: TxBuffer = 1
            /// </summary>
            TxBuffer = 1,

            /// <summary>
            /// <para/>Specifies play a sequence from User Data buffer.
            /// <para/>In a text file: UserBuffer = 3
            /// </summary>
            UserBuffer = 3
        };

        /// <summary>
        /// Defaults to RxBuffer (0). The value 2 is not defined, and the value is shifted into the
        /// header bits.
        /// </summary>
        private TBuffer m_buffer;
        private string m_sygnalOnHandler = string.Empty;
        private string m_sygnalOffHandler = string.Empty;
        private string m_completionHandler = string.Empty;

        /// <summary>
        /// <para/>Specifies the type of buffer used for playback.
        /// <para/>Usage: PlaySequence.MBuffer
        /// </summary>
        public TBuffer MBuffer
        {
            get
            {
                return m_buffer;
            }
            set
            {
                m_buffer = value;
                OnPropertyChanged("MBuffer");
            }
        }

        /// <summary>
        /// <para/>Specifies the length of the sequence
        /// <para/>Usage on EN: PlaySequence.SequenceLenght
        /// <para/>Применение СЯЕя: PlaySequence.SequenceLenght
        /// </summary>
        public SwiftElParam SequenceLenght
        {
            // The length is parameter slot 0 and the offset is slot 1. Render writes them in that
            // order.
            get
            {
                return this.Params[0];
            }
            set
            {
                this.Params[0] = value;
                ResetProperty("SequenceLenght", 0, this);
                OnPropertyChanged("SequenceLenght");
            }
        }

        /// <summary>
        /// <para/>Specifies the offset from the beginning of the buffer
        /// <para/>Usage on EN: PlaySequence.Offset
        /// <para/>Применение СЯЕя: PlaySequence.Offset
        /// </summary>
        public SwiftElParam Offset
        {
            get
            {
                return this.Params[1];
            }
            set
            {
                this.Params[1] = value;
                ResetProperty("Offset", 1, this);
                OnPropertyChanged("Offset");
            }
        }

        /// <summary>
        /// <para/>Specifies the reference to the name of the key handler that will be executed upon success in capturing the sequence
        /// <para/>Usage: PlaySequence.SygnalOnHandler
        /// </summary>
        [XmlAttribute]
        public string SygnalOnHandler
        {
            get
            {
                return m_sygnalOnHandler;
            }
            set
            {
                m_sygnalOnHandler = value;
                OnPropertyChanged("SygnalOnHandler");
                OnValidated(this.ValidatePropHandlerName(value, "SygnalOnHandler"));
            }
        }

        /// <summary>
        /// <para/>Specifies the reference to the name of the key handler that will be executed after the releasing of the captured sequence or when you press another key
        /// <para/>Usage: PlaySequence.SygnalOffHandler
        /// </summary>
        [XmlAttribute]
        public string SygnalOffHandler
        {
            get
            {
                return m_sygnalOffHandler;
            }
            set
            {
                m_sygnalOffHandler = value;
                OnPropertyChanged("SygnalOffHandler");
                OnValidated(this.ValidatePropHandlerName(value, "SygnalOffHandler"));
            }
        }

        /// <summary>
        /// <para/>Specifies the reference to the name of the key handler that will be executed after the sequence is completed or interrupted by pressing another key
        /// <para/>Usage: PlaySequence.CompletionHandler
        /// </summary>
        [XmlAttribute]
        public string CompletionHandler
        {
            get
            {
                return m_completionHandler;
            }
            set
            {
                m_completionHandler = value;
                OnPropertyChanged("CompletionHandler");
                OnValidated(this.ValidatePropHandlerName(value, "CompletionHandler"));
            }
        }

        /// <summary>
        /// <para/>Creates a new instance of PlaySequence class.
        /// <para/>Usage: new PlaySequence()
        /// </summary>
        public PlaySequence()
            : base(SwiftFunID.PlaySequence, 0, 2)
        {
            ResetProperty("SequenceLenght", 0, this);
            ResetProperty("Offset", 1, this);
        }

        public override ValidationObjectInfo Validate()
        {
            var validationResult = base.Validate();

            // Length and offset are both checked with the same buffer-offset range rule. They are
            // checked only when a literal value is present.
            if (SequenceLenght != null && SequenceLenght.ParamValue != null)
            {
                validationResult.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("SequenceLenght", (int)SequenceLenght.ParamValue.Value));
            }
            
            if (Offset != null && Offset.ParamValue != null)
            {
                validationResult.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("Offset", (int)Offset.ParamValue.Value));
            }
            validationResult.NestedValidation(this.ValidatePropHandlerName(this.SygnalOnHandler, "SygnalOnHandler"));
            validationResult.NestedValidation(this.ValidatePropHandlerName(this.SygnalOffHandler, "SygnalOffHandler"));
            validationResult.NestedValidation(this.ValidatePropHandlerName(this.CompletionHandler, "CompletionHandler"));
            return validationResult;
        }

        public override void RenderParameters(System.IO.Stream stream)
        {
            // All three handler names are resolved before anything is written, so a lookup failure
            // leaves the stream untouched. Each offset is truncated to 16 bits.
            ushort SygnalOnHandleMemOffset = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(SygnalOnHandler);
            ushort SygnalOffHandleMemOffset = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(SygnalOffHandler);
            ushort CompletionHandleMemOffset = (ushort)this.GetConfiguration().SwiftHandlersPool.MemOffsetOf(CompletionHandler);

            
            

            // The buffer selector sits above the 5-bit function id. For example, UserBuffer (3)
            // shifted by 5 gives 0x60.
            stream.WriteByte((byte)((ushort)FunID | ((ushort)m_buffer << 5)));
            // Three big-endian handler offsets follow in the fixed order on, off, completion, and
            // then length and offset.
            SwiftFormatter.WriteBeUInt16(stream, SygnalOnHandleMemOffset);
            SwiftFormatter.WriteBeUInt16(stream, SygnalOffHandleMemOffset);
            SwiftFormatter.WriteBeUInt16(stream, CompletionHandleMemOffset);
            this.Params[0].RenderParameters(stream);
            this.Params[1].RenderParameters(stream);
        }
    }
}
