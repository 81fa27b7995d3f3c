/*
 * Adds an audio tuner to analog models from firmware 4.5.6. The tuner is created on first read
 * over the XCMP connector behind the client, and Disconnect disposes it before the inherited
 * cleanup.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    public class SwiftAnalogIpGateDeviceV040506 : SwiftAnalogIpGateDeviceV040503
    {
        internal static readonly SwiftVersion V040506 = new SwiftVersion(4, 5, 6);

        private SwiftAudioTuner m_audioTuner;

        public override SwiftAudioTuner AudioTuner
        {
            get
            {
                // The tuner is built only when Connection is a SwiftIpRemoteConnection; otherwise
                // the result stays null. The cast of Client.Connector throws InvalidCastException
                // if the connector is of another type.
                if (m_audioTuner == null && Connection is SwiftIpRemoteConnection)
                {
                    m_audioTuner = new SwiftAudioTuner((SwiftIpGateXcmpConnector)Client.Connector);
                }
                return m_audioTuner;
            }
        }

        public override void Disconnect()
        {
            // The tuner is released first, then the base chain disposes the FTP, dump, logging and
            // audio helpers.
            if(m_audioTuner != null)
            {
                m_audioTuner.Dispose();
                m_audioTuner = null;
            }
            base.Disconnect();
        }
    }
}
