using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.AppProtocols
{
    /// <summary>
    /// An incoming application message: byte 0 of the received data is the protocol, byte 1 the
    /// request type, then the transaction ID (packed) and the payload, which subclasses parse.
    /// </summary>
    public abstract class SwiftElAppMixedTokensIncMessage
    {
        private const TGlobalRWVariable c_tempVariable = TGlobalRWVariable.UserVariable4;

        protected SwiftElAppMixedTokensIncMessage(SwiftElAppProtocols protocol, byte requestType)
        {
            Protocol = protocol;
            RequestType = requestType;
        }

        [XmlIgnore]
        public SwiftElAppProtocols Protocol { get; }

        [XmlIgnore]
        public byte RequestType { get; }

        /// <summary>
        /// Name of the global variable that receives the transaction ID; none when empty.
        /// </summary>
        [XmlAttribute]
        public string TransactionId { get; set; }

        /// <summary>
        /// The pool handler that accepts this message from the received data and parses it.
        /// </summary>
        public SwiftElHandler Parser(SwiftElConfiguration cfg)
        {
            var handler = new SwiftElHandler
            {
                Name = $"{Protocol}.{RequestType}.Parser",
                SwiftConditions =
                {
                    RxVariable.ElConEqual(TPackAlgorithm.Byte, 0, (uint)(byte)Protocol),
                    RxVariable.ElConEqual(TPackAlgorithm.Byte, 1, RequestType)
                },
                SwiftFuns = { TGlobalRWVariable.RxBufOffset.ElFunSet(2u) }
            };

            handler.SwiftFuns.Add(c_tempVariable.ElFuncReadFromRx(TPackAlgorithm.Uintvar));
            if (!string.IsNullOrEmpty(TransactionId))
                handler.SwiftFuns.Add(cfg.GlobalVariables[TransactionId].ElFunSet(c_tempVariable));

            ParsePayload(cfg, handler);
            return handler;
        }

        protected abstract void ParsePayload(SwiftElConfiguration cfg, SwiftElHandler parserHandler);
    }
}
