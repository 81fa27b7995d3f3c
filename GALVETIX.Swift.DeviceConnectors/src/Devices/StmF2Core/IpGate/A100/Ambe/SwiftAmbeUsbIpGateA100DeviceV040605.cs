/*
 * Adds security commands for AMBE firmware from 4.6.5, on top of the serial number and logging
 * behaviour it inherits; the helper is created from Client on first read and cached.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Ambe
{
    public class SwiftAmbeUsbIpGateA100DeviceV040605 : SwiftAmbeUsbIpGateA100DeviceV040501
    {
        /// <summary>
        /// CreateIpGate in the base class compares firmware ids against this to pick this class.
        /// </summary>
        internal new static readonly SwiftVersion V040605 = new SwiftVersion(4, 6, 5);

        #region Members

        [NonSerialized]
        private SwiftSecurityCommands m_supportSecurity;

        #endregion

        #region Sw.Ip.Gate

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

        #region SwiftDevice

        /// <summary>
        /// Security is disposed and cleared before base.Disconnect releases the FTP-based helpers.
        /// </summary>
        public override void Disconnect()
        {
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }

        #endregion
    }
}
