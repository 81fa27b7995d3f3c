/*
 * Adds security commands to USB models from firmware 3.6.5. They are created on first read over
 * Client and disposed in Disconnect before the inherited cleanup.
 */
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Usb
{

    public class SwiftUsbIpGateDeviceV030605 : SwiftUsbIpGateDeviceV030501
    {
        private SwiftSecurityCommands m_supportSecurity;
        /// <summary>
        /// The type is written out in full because this file has no using for the Backbone.Devices
        /// namespace.
        /// </summary>
        internal static readonly Backbone.Devices.SwiftVersion V030605 = new Backbone.Devices.SwiftVersion(3, 6, 5);

        public override SwiftSecurityCommands SupportSecurity
        {
            get
            {
                // The object is built once and shared by every read until Disconnect clears it.
                return m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));
            }
        }

        public override void Disconnect()
        {
            if (m_supportSecurity != null)
            {
                m_supportSecurity.Dispose();
                m_supportSecurity = null;
            }
            // The base call continues on to release the FTP, dump, logging and audio helpers of
            // the USB root.
            base.Disconnect();
        }
    }
}
