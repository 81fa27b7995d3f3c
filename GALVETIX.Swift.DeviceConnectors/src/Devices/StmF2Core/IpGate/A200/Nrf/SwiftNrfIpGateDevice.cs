/*
 * Models the NRF IP gate. Its CreateIpGate builds this one type for case-3 firmware and
 * SwiftUnknownDevice for every other id. The feature properties build their helpers on first read
 * and cache them: a PCM audio object over a LAN client, and one FTP command object shared by
 * device dump and logging. Disconnect disposes and clears each cached helper before the base
 * disconnect, so later reads rebuild them over the new client.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Nrf
{
    public class SwiftNrfIpGateDevice : SwiftIpGateDevice
    {
        /// <summary>
        /// Each helper stays null until its property is first read, and becomes null again after
        /// Disconnect.
        /// </summary>
        private SwiftAudioBase m_audioDevice;
        private SwiftFtpLoggingCommands m_supportLogging;
        private SwiftFtpCommands m_supportFtp;
        private SwiftFtpDeviceDump m_deviceDump;

        public override string SerialNumber
        {
            // The serial number is always empty for this model.
            get { return string.Empty; }
        }

        /// <summary>
        /// Represents Audio device object
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // With a null Client or a non-LAN client, the result is null and nothing is
                // stored. Once created, the same audio object is returned on every later read
                // until Disconnect.
                var ipGateLanClient = Client as SwiftIpGateLanClient;
                if (ipGateLanClient != null)
                {
                    if (m_audioDevice == null)
                    {
                        m_audioDevice = new Pcm8KAudioIpGateDevice(ipGateLanClient);
                    }
                    return m_audioDevice;
                }
                return null;
            }
        }

        /// <summary>
        /// Half duplex ftp channel
        /// </summary>
        public override SwiftFtpCommands SupportFtp
        {
            get
            {
                // The first read creates the FTP command object over Client, and all later reads
                // share it.
                return m_supportFtp ?? (m_supportFtp = new SwiftFtpCommands(Client));
            }
        }

        /// <summary>
        /// Represents device dump interface
        /// </summary>
        public override ISwiftDeviceDump SupportDeviceDump
        {
            get
            {
                if (SupportFtp == null) return null;
                // The dump wraps the same cached FTP object, so the two use one channel.
                return m_deviceDump ?? (m_deviceDump = new SwiftFtpDeviceDump(SupportFtp));
            }
        }

        /// <summary>
        /// Represents logging device object
        /// </summary>
        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // SupportFtp is read once so that the test and the constructor use the same
                // object.
                var supportFtp = SupportFtp;
                if (supportFtp == null) return null;
                return m_supportLogging ?? (m_supportLogging = new SwiftFtpLoggingCommands(supportFtp));
            }
        }

        public override void Disconnect()
        {
            // The dump is disposed before the FTP object it was built on.
            if (m_deviceDump != null)
            {
                m_deviceDump.Dispose();
                m_deviceDump = null;
            }

            if (m_supportFtp != null)
            {
                m_supportFtp.Dispose();
                m_supportFtp = null;
            }

            if (m_supportLogging != null)
            {
                m_supportLogging.Dispose();
                m_supportLogging = null;
            }

            if (m_audioDevice != null)
            {
                m_audioDevice.Dispose();
                m_audioDevice = null;
            }

            // The base disconnect runs only after all four helpers are released and cleared.
            base.Disconnect();
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // The client gets the inherited MaxMessageSize and Timeout.
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // Only a Version of 3 gives this model. No firmware id is compared within that branch.
            if (deviceInfo.FirmwareId.Version == 3)
            {
                return new SwiftNrfIpGateDevice { DeviceInfo = deviceInfo };
            }
            return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
        }
    }

}
