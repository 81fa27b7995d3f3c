/*
 * Models the A200 AMBE gateway: it opens a LAN client, lazily builds one FTP command object and
 * layers the dump and logging helpers on it, and picks a firmware subclass in CreateIpGate. FTP,
 * dump and logging helpers stay cached until Disconnect, while stored-audio commands are replaced
 * whenever their client differs from the current one.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Ambe
{
    /// <summary>
    /// XmlSerializer accepts these subclasses through a base-typed reference only when they are
    /// listed here, so each new firmware subclass needs an entry.
    /// </summary>
    [XmlInclude(typeof(SwiftAmbeUsbIpGateDeviceV040500))]
    [XmlInclude(typeof(SwiftAmbeUsbIpGateDeviceV040501))]
    [XmlInclude(typeof(SwiftAmbeUsbIpGateDeviceV040605))]
    [XmlInclude(typeof(SwiftAmbeUsbIpGateDeviceV050701))]
    public class SwiftAmbeUsbIpGateDevice : SwiftIpGateDevice
    {
        private SwiftFtpLoggingCommands m_supportLogging;
        private SwiftFtpCommands m_supportFtp;
        private SwiftFtpDeviceDump m_deviceDump;
        private A200AmbeStoredAudioCommands m_storedAudioCommands;

        public override string SerialNumber => string.Empty;

        /// <summary>
        /// A new audio object is made on every read and not kept, so Disconnect has nothing to
        /// release for it; non-LAN clients get null.
        /// </summary>
        public override SwiftAudioBase IsAudioDevice => Client is SwiftIpGateLanClient ? new AmbeAudioIpGateDevice((SwiftIpGateLanClient) Client) : null;

        public override SwiftFtpCommands SupportFtp => m_supportFtp ?? (m_supportFtp = new SwiftFtpCommands(Client));
        public override ISwiftDeviceDump SupportDeviceDump
        {
            get
            {
                var supportFtp = SupportFtp;
                if (supportFtp == null)
                    return null;

                return m_deviceDump ?? (m_deviceDump = new SwiftFtpDeviceDump(supportFtp));
            }
        }

        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                var supportFtp = SupportFtp;
                if (supportFtp == null)
                    return null;

                // Reuses the object from SupportFtp, so logging and the dump helper wrap the same
                // FTP command instance; a null SupportFtp yields null here too.
                return m_supportLogging ?? (m_supportLogging = new SwiftFtpLoggingCommands(supportFtp));
            }
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, 3200, 3200)
            {
                RequestRetries = 1
            };
        }


        /// <summary>
        /// Each helper is disposed and its field cleared so the getters rebuild it on the next
        /// client; stored audio is left for SupportStoredAudio to replace.
        /// </summary>
        public override void Disconnect()
        {
            m_deviceDump?.Dispose();
            m_deviceDump = null;
            m_supportFtp?.Dispose();
            m_supportFtp = null;
            m_supportLogging?.Dispose();
            m_supportLogging = null;

            base.Disconnect();
        }

        public override SwiftStoredAudioBase SupportStoredAudio
        {
            get
            {
                // Rebuilt when absent or when ClientsEquals reports a different client, for
                // example after a reconnect has created a new Client.
                if (m_storedAudioCommands == null || !m_storedAudioCommands.ClientsEquals(Client))
                    m_storedAudioCommands = new A200AmbeStoredAudioCommands(Client);
                return m_storedAudioCommands;
            }
        }

        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // Branches on FirmwareId.Version; for 4 it tests minimums highest first: at or above
            // 4.6.5 gives V040605, else at or above V040501's minimum gives V040501, else V040500.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    return new SwiftAmbeUsbIpGateDevice {DeviceInfo = deviceInfo};

                case 4:
                    // Order matters: testing the V040501 minimum first would send every 4.6.5 and
                    // later firmware to V040501 instead.
                    if (deviceInfo.FirmwareId >= SwiftAmbeUsbIpGateDeviceV040605.V040605)
                        return new SwiftAmbeUsbIpGateDeviceV040605 {DeviceInfo = deviceInfo};
                    if (deviceInfo.FirmwareId >= SwiftAmbeUsbIpGateDeviceV040501.MinimumFirmwareVer)
                        return new SwiftAmbeUsbIpGateDeviceV040501 {DeviceInfo = deviceInfo};
                    return new SwiftAmbeUsbIpGateDeviceV040500 {DeviceInfo = deviceInfo};

                case 5:
                    // Any firmware with Version 5 gets V050701, with no minimum check.
                    return new SwiftAmbeUsbIpGateDeviceV050701 {DeviceInfo = deviceInfo};

                default:
                    return new SwiftUnknownDevice {DeviceInfo = deviceInfo};
            }
        }
    }
}
