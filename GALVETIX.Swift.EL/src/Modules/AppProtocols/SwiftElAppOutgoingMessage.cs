using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.AppProtocols
{
    /// <summary>
    /// An outgoing application message: a data buffer holding the protocol byte, then the payload
    /// that subclasses add.
    /// </summary>
    public abstract class SwiftElAppOutgoingMessage
    {
        protected SwiftElAppOutgoingMessage(SwiftElAppProtocols protocol)
        {
            Protocol = protocol;
        }

        public SwiftElAppProtocols Protocol { get; }

        /// <summary>
        /// Adds to the handler the functions that build the message in the data buffer.
        /// </summary>
        public void Render(SwiftElHandler handler)
        {
            handler.SwiftFuns.Add(new SwiftElFuncAllocDataBufMaxLen());
            handler.SwiftFuns.Add(new SwiftElFuncToTxDataStream { Variable = (SwiftElParam)(uint)(byte)Protocol, Algorithm = TPackAlgorithm.Byte });
            RenderParameters(handler);
        }

        protected abstract void RenderParameters(SwiftElHandler renderHandler);
    }
}
