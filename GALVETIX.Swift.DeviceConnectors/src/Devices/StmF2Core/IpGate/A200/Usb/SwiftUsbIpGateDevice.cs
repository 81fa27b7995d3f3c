/*
 * Models the USB IP gate that CreateIpGate returns for case-3 firmware below 3.5.0, and is the
 * root of the USB model family. Its properties build a PCM audio object over a LAN client and one
 * FTP command object on first read, and cache them. The device dump and logging objects are cached
 * too and wrap that shared FTP object. Disconnect disposes and clears the cached helpers, then
 * calls the base. CreateIpGate maps case-3 ids onto three subclasses by threshold and accepts
 * exactly one case-4 id.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;


namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Usb
{
    /// <summary>
    /// These attributes let XmlSerializer handle the listed USB subclasses through a reference
    /// typed as this base class.
    /// </summary>
    [XmlInclude(typeof(SwiftUsbIpGateDeviceV030500))]
    [XmlInclude(typeof(SwiftUsbIpGateDeviceV030501))]
    [XmlInclude(typeof(SwiftUsbIpGateDeviceV030605))]
    [XmlInclude(typeof(SwiftUsbIpGateDeviceV040500))]
    public class SwiftUsbIpGateDevice : SwiftIpGateDevice
    {
        /// <summary>
        /// Each of these is null until its property is first read, and null again after Disconnect.
        /// </summary>
        private SwiftAudioBase m_audioDevice;
        private SwiftFtpCommands m_supportFtp;
        private SwiftFtpDeviceDump m_deviceDump;
        private SwiftFtpLoggingCommands m_supportLogging;

        public override string SerialNumber
        {
            // The serial is empty here. V030501 and V030605 read it through
            // StmF2SerialNumberProvider.
            get { return string.Empty; }
        }

        /// <summary>
        /// Represents Audio device object
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // Without a SwiftIpGateLanClient the result is null and nothing is cached.
                // Otherwise the first audio object made is returned on every later read until
                // Disconnect.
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
                // One FTP command object is built over Client on first read and shared by the dump
                // and the logging.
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
                // The dump is built over the shared FTP object and cached.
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
                // SupportFtp is read once into a local, so the null test and the constructor use
                // the same instance.
                var supportFtp = SupportFtp;
                if (supportFtp == null) return null;
                return m_supportLogging ?? (m_supportLogging = new SwiftFtpLoggingCommands(supportFtp));
            }
        }

        public override void Disconnect()
        {
            // The dump is disposed before the FTP object it wraps.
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

            // The base disconnect runs last, after every helper in this class is released.
            base.Disconnect();
        }
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // The client gets the inherited MaxMessageSize and Timeout.
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // In case 3, thresholds are tested from the highest down and the first match wins. For
            // 3.5.2, the 3.6.5 test fails and the 3.5.1 test passes, giving V030501. For 3.4.0,
            // every test fails and the result is this class.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    if (deviceInfo.FirmwareId >= SwiftUsbIpGateDeviceV030605.V030605)
                    {
                        return new SwiftUsbIpGateDeviceV030605 { DeviceInfo = deviceInfo };
                    }
                    else if(deviceInfo.FirmwareId >= SwiftUsbIpGateDeviceV030501.V030501)
                    {
                        return new SwiftUsbIpGateDeviceV030501 { DeviceInfo = deviceInfo };
                    }
                    else if (deviceInfo.FirmwareId >= SwiftUsbIpGateDeviceV030500.V030500)
                    {
                        return new SwiftUsbIpGateDeviceV030500 { DeviceInfo = deviceInfo };
                    }
                    return new SwiftUsbIpGateDevice { DeviceInfo = deviceInfo };
                case 4:
                    // This is an equality test, not a threshold. Only exactly 4.5.0 gets V040500,
                    // while 4.5.1 or 4.6.0 become SwiftUnknownDevice.
                    if (deviceInfo.FirmwareId == new SwiftVersion(4, 5, 0))
                    {
                        return new SwiftUsbIpGateDeviceV040500 { DeviceInfo = deviceInfo };
                    }
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
                default:
                    // Any Version other than 3 or 4 yields SwiftUnknownDevice.
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
