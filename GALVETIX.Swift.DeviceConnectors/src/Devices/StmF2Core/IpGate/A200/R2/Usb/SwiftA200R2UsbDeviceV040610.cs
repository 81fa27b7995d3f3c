/*
 * Adds security commands to the R2 USB gateway from firmware 4.6.10, created lazily on the current
 * client.
 */
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Usb
{
    public class SwiftA200R2UsbDeviceV040610: SwiftA200R2UsbDevice
    {
        internal static readonly Backbone.Devices.SwiftVersion V040610 = new Backbone.Devices.SwiftVersion(4, 6, 10);

        private SwiftSecurityCommands m_supportSecurity;
        public override SwiftSecurityCommands SupportSecurity => m_supportSecurity ?? (m_supportSecurity = new SwiftSecurityCommands(Client));

        public override void Disconnect()
        {
            // Released first, then base.Disconnect frees logging, audio and memory; clearing the
            // field forces a rebuild on reconnect.
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }
    }
}
