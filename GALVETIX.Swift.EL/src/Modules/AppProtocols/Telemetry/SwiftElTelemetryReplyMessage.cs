using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.Telemetry
{
    /// <summary>
    /// Reply with the pin state: the transaction ID of the request (when one is kept), then the
    /// input and the output pin flags.
    /// </summary>
    public class SwiftElTelemetryReplyMessage : SwiftElAppOutgoingMessage
    {
        public SwiftElTelemetryReplyMessage()
            : base(SwiftElAppProtocols.RequestReply)
        {
        }

        /// <summary>
        /// Name of the global variable holding the request's transaction ID; none when empty.
        /// </summary>
        public string TransactionId { get; set; }

        protected override void RenderParameters(SwiftElHandler renderHandler)
        {
            if (!string.IsNullOrEmpty(TransactionId))
                renderHandler.SwiftFuns.Add(new SwiftElFuncToTxDataStream { Variable = TransactionId, Algorithm = TPackAlgorithm.Uintvar });
            renderHandler.SwiftFuns.Add(new SwiftElFuncToTxDataStream { Variable = TGlobalVariable.CurInputPinsFlags, Algorithm = TPackAlgorithm.Uintvar });
            renderHandler.SwiftFuns.Add(new SwiftElFuncToTxDataStream { Variable = TGlobalVariable.CurOutputPinsFlags, Algorithm = TPackAlgorithm.Uintvar });
        }
    }
}
