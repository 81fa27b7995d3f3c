using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.Telemetry
{
    /// <summary>
    /// Request-reply message that sets, clears or toggles output pins (request type PioSetState).
    /// The parser runs the three named pool handlers; each one checks the operation byte itself.
    /// </summary>
    public class SwiftElSetTelemetryRequestMessage : SwiftElAppMixedTokensIncMessage
    {
        public SwiftElSetTelemetryRequestMessage()
            : base(SwiftElAppProtocols.RequestReply, (byte)SwiftElRequestTypes.PioSetState)
        {
        }

        public string SetPioHandler { get; set; }

        public string ClearPioHandler { get; set; }

        public string TogglePioHandler { get; set; }

        protected override void ParsePayload(SwiftElConfiguration cfg, SwiftElHandler parserHandler)
        {
            foreach (var name in new[] { SetPioHandler, ClearPioHandler, TogglePioHandler })
            {
                if (!string.IsNullOrEmpty(name))
                    parserHandler.SwiftFuns.Add(cfg.SwiftHandlersPool[name].ElFunExecute());
            }
        }
    }
}
