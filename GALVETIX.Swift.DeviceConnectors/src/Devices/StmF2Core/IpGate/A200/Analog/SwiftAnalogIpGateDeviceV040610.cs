/*
 * Adds security commands to analog models from firmware 4.6.10. They are cached on first read and
 * disposed on disconnect.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    public class SwiftAnalogIpGateDeviceV040610 : SwiftAnalogIpGateDeviceV040506
    {
        internal static readonly SwiftVersion V040610 = new SwiftVersion(4, 6, 10);

        private SwiftSecurityCommands m_supportSecurity;

        public override SwiftSecurityCommands SupportSecurity
        {
            // One security object is built over Client on first read and shared until Disconnect
            // clears it.
            get { return m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client)); }
        }

        public override void Disconnect()
        {
            if (m_supportSecurity != null)
            {
                m_supportSecurity.Dispose();
                m_supportSecurity = null;
            }
            // The base call continues the chain: first the tuner, then the analog helpers, then
            // the inherited device disconnect.
            base.Disconnect();
        }
    }
}
