/*
 * Extends the V030501 A100 USB gateway with security commands, built lazily on the current client
 * and cached in one field.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Usb
{
    public class SwiftUsbIpGateA100DeviceV030605 : SwiftUsbIpGateA100DeviceV030501
    {
        internal static readonly SwiftVersion V030605 = new SwiftVersion(3, 6, 5);

        private SwiftSecurityCommands m_supportSecurity;
        public override SwiftSecurityCommands SupportSecurity => m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));

        public override void Disconnect()
        {
            // Dispose and clear before base.Disconnect so the next read after reconnecting builds
            // a fresh instance on the new client.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }
    }
}
