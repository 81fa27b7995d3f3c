/*
 * Adds security commands for firmware 4.6.5 and later, created once on first access and disposed
 * in Disconnect before the base cleanup runs.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Ambe
{
    public class SwiftA100R2HlDeviceV040605 : SwiftA100R2HlDevice
    {
        /// <summary>
        /// CreateIpGate picks this class for Version 4 ids at or above this value, e.g. 4.6.5
        /// itself.
        /// </summary>
        internal static readonly SwiftVersion V040605 = new SwiftVersion(4, 6, 5);

        private SwiftSecurityCommands m_supportSecurity;

        public override SwiftSecurityCommands SupportSecurity
        {
            get
            {
                if (m_supportSecurity == null)
                    m_supportSecurity = new SwiftSecurityCommands(Client);

                return m_supportSecurity;
            }
        }
        public override void Disconnect()
        {
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;

            base.Disconnect();
        }
    }
}
