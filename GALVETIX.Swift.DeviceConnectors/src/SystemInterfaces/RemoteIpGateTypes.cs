using GALVETIX.Swift.Configurations;

namespace GALVETIX.Swift.DeviceConnectors.SystemInterfaces
{
    /// <summary>
    /// The underlying values are ushort numbers, and StringValue provides the display text.
    /// </summary>
    public enum RemoteIpGateTypes : ushort
    {
        /// <summary>No remote gate chosen: the connection options ask for the port (017).</summary>
        NotDefined = 0,
        [StringValue("RalreNex Server")] RalreNexServer = 4011,
        [StringValue("Swift IP gate")] SwiftAgentRadio = 8002
    }
}
