/*
 * Adds an audio tuner and security commands for analog firmware from 4.6.10, both created lazily
 * and cached until Disconnect.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Analog
{
    public class SwiftAnalogIpGateA100DeviceV040610 : SwiftAnalogIpGateA100DeviceV040503
    {
        #region Members

        [NonSerialized]
        private SwiftAudioTuner m_audioTuner;
        [NonSerialized]
        private SwiftSecurityCommands m_supportSecurity;

        #endregion

        internal new static readonly SwiftVersion V040610 = new SwiftVersion(4, 6, 10);

        #region Sw.IpGate

        public override SwiftAudioTuner AudioTuner
        {
            get
            {
                // The tuner is only built over a SwiftIpRemoteConnection; other connections get
                // null. The cast requires Client.Connector to be a SwiftIpGateXcmpConnector and
                // throws InvalidCastException for any other type.
                if (m_audioTuner == null && Connection is SwiftIpRemoteConnection)
                {
                    m_audioTuner = new SwiftAudioTuner((SwiftIpGateXcmpConnector)Client.Connector);
                }
                return m_audioTuner;
            }
        }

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
        /// Tuner and security are released before base.Disconnect disposes the FTP, logging and
        /// audio helpers.
        /// </summary>
        public override void Disconnect()
        {
            m_audioTuner?.Dispose();
            m_audioTuner = null;
            m_supportSecurity?.Dispose();
            m_supportSecurity = null;
            base.Disconnect();
        }

        #endregion
    }
}
