/*
 * Adds security commands to the R2 USB device for firmware from 4.6.10, created from Client on
 * first read and cached. Disconnect disposes and clears the security helper before base.Disconnect
 * releases logging, audio and external memory.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Usb
{
    public class SwiftA100R2UsbDeviceV040610 : SwiftA100R2UsbDevice
    {
        /// <summary>
        /// Threshold that SwiftA100R2UsbDevice.CreateIpGate compares firmware ids against.
        /// </summary>
        internal static readonly SwiftVersion V040610 = new SwiftVersion(4, 6, 10);

        #region Members

        [NonSerialized]
        private SwiftSecurityCommands m_supportSecurity;

        #endregion

        #region Sw.IpGate

        public override SwiftSecurityCommands SupportSecurity
        {
            get
            {
                if (m_supportSecurity == null)
                {
                    m_supportSecurity = new SwiftSecurityCommands(Client);
                }
                return m_supportSecurity;
            }
        }

        #endregion

        #region Swift.Usb.IpGate.A100.R2

        public override void Disconnect()
        {
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }

        #endregion
    }
}
