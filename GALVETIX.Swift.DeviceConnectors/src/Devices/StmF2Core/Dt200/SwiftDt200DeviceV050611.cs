/*
 * Adds security commands and a real-time clock for firmware 5.6.11 and later, caching the security
 * object until Disconnect releases it.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dt200
{
    public class SwiftDt200DeviceV050611 : SwiftDt200DeviceV050500
    {
        /// <summary>
        /// CreateDt200 compares Version 5 firmware ids against this value, choosing this class when
        /// the id is at least 5.6.11.
        /// </summary>
        internal static readonly SwiftVersion V050611 = new SwiftVersion(5, 6, 11);

        private SwiftSecurityCommands m_supportSecurity;

        public override SwiftSecurityCommands SupportSecurity
        {
            get
            {
                // Created once against the client present at first access and reused until
                // Disconnect clears it.
                if (m_supportSecurity == null)
                    m_supportSecurity = new SwiftSecurityCommands(Client);

                return m_supportSecurity;
            }
        }

        public override SwiftMemberInfo SupportRealTime
        {
            get { return new SwiftMemberInfo(typeof (SwiftRealTimeClock)); }
        }

        public override SwiftRealTimeClock GetRealTimeClock()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            return new SwiftRealTimeClock(Client);
        }

        public override void Disconnect()
        {
            // Disposing and clearing before base.Disconnect means a later connection builds a
            // fresh object on its new client.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;

            base.Disconnect();
        }
    }
}
