/*
 * Gives the R2 AMBE gateway security commands from firmware 4.6.5, created lazily on the current
 * client.
 */
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Ambe
{
    public class SwiftA200R2HlDeviceV040605: SwiftA200R2HlDevice
    {
        internal static readonly Backbone.Devices.SwiftVersion V040605 = new Backbone.Devices.SwiftVersion(4, 6, 5);

        private SwiftSecurityCommands m_supportSecurity;
        public override SwiftSecurityCommands SupportSecurity => m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));

        public override void Disconnect()
        {
            // Release security first so it is rebuilt on the next client; base.Disconnect then
            // frees logging and memory.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }
    }
}
