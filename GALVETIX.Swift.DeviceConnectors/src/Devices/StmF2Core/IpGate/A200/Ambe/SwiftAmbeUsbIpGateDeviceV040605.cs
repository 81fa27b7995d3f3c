/*
 * Adds security commands to the V040501 AMBE gateway, created lazily on the current client and
 * kept in one field.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Ambe
{
    public class SwiftAmbeUsbIpGateDeviceV040605 : SwiftAmbeUsbIpGateDeviceV040501
    {
        internal static readonly SwiftVersion V040605 = new SwiftVersion(4, 6, 5);

        private SwiftSecurityCommands m_supportSecurity;
        public override SwiftSecurityCommands SupportSecurity => m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));

        public override void Disconnect()
        {
            // Disposed and cleared first; base.Disconnect then releases the FTP, dump and logging
            // helpers.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }
    }
}
