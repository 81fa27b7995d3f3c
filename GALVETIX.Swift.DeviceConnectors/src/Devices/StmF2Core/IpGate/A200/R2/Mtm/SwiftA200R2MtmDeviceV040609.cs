/*
 * Adds security commands to the R2 Mtm gateway from firmware 4.6.9, created lazily on the current
 * client.
 */
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Mtm
{
    public class SwiftA200R2MtmDeviceV040609: SwiftA200R2MtmDevice
    {
        internal static readonly Backbone.Devices.SwiftVersion V040609 = new Backbone.Devices.SwiftVersion(4, 6, 9);

        private SwiftSecurityCommands m_supportSecurity;
        public override SwiftSecurityCommands SupportSecurity => m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));

        public override void Disconnect()
        {
            // Disposed and cleared ahead of base.Disconnect so a reconnect gets a fresh instance.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }
    }
}
