using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.Telemetry
{
    /// <summary>
    /// Request-reply message asking for the pin state (request type PioGetState); it carries no
    /// payload.
    /// </summary>
    public class SwiftElGetTelemetryRequestMessage : SwiftElAppMixedTokensIncMessage
    {
        public SwiftElGetTelemetryRequestMessage()
            : base(SwiftElAppProtocols.RequestReply, (byte)SwiftElRequestTypes.PioGetState)
        {
        }

        protected override void ParsePayload(SwiftElConfiguration cfg, SwiftElHandler parserHandler)
        {
        }
    }
}
