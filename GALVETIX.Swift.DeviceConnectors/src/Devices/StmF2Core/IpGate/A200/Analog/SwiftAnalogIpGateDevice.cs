/*
 * Models the analog IP gate that CreateIpGate returns for case-3 firmware below 3.5.0, and is the
 * root of the analog model family. Its feature properties build their helper objects on first read
 * and keep them in fields. The device dump and logging objects wrap the same FTP command object.
 * Disconnect disposes and clears every cached helper before the base disconnect, so the next read
 * after a reconnect builds new ones over the new client. The static CreateIpGate picks the
 * subclass from the firmware id. Each subclass overrides single features and chains its own
 * Disconnect into this one.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Commands.Security;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.Analog
{
    /// <summary>
    /// These attributes let XmlSerializer read and write the listed subclasses wherever this base
    /// type is declared. A new analog model needs its own entry here to round-trip through a
    /// base-typed reference.
    /// </summary>
    [XmlInclude(typeof(SwiftAnalogIpGateDeviceV030500))]
    [XmlInclude(typeof(SwiftAnalogIpGateDeviceV040500))]
    [XmlInclude(typeof(SwiftAnalogIpGateDeviceV040503))]
    [XmlInclude(typeof(SwiftAnalogIpGateDeviceV040506))]
    [XmlInclude(typeof(SwiftAnalogIpGateDeviceV040610))]
    [XmlInclude(typeof(SwiftAnalogIpGateDeviceV050701))]
    public class SwiftAnalogIpGateDevice : SwiftIpGateDevice
    {
        /// <summary>
        /// These helpers are filled in by the properties below. Each stays null until its first
        /// read and becomes null again after Disconnect.
        /// </summary>
        private SwiftAudioBase m_audioDevice;
        private SwiftFtpLoggingCommands m_supportLogging;
        private SwiftFtpCommands m_supportFtp;
        private SwiftFtpDeviceDump m_deviceDump;

        public override string SerialNumber
        {
            // At this level the serial is empty. Models from V040503 down the chain read it
            // through StmF2SerialNumberProvider.
            get { return string.Empty; }
        }

        /// <summary>
        /// Represents Audio device object
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // With a null Client or a client of another type, the result is null and nothing
                // is cached. Only a SwiftIpGateLanClient produces audio, and the object made then
                // is returned on every later read until Disconnect clears it.
                var ipGateLanClient = Client as SwiftIpGateLanClient;
                if (ipGateLanClient != null)
                {
                    if(m_audioDevice == null)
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
                // The first read creates one FTP command object over the current Client. Later
                // reads, including those from SupportDeviceDump and SupportLogging, reuse it.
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
                if(SupportFtp == null) return null;
                // The dump is built over the same cached FTP object, so both share one channel.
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
                // SupportFtp is read once into a local, so the null test and the constructor see
                // the same object.
                var supportFtp = SupportFtp;
                if (supportFtp == null) return null;
                return m_supportLogging ?? (m_supportLogging = new SwiftFtpLoggingCommands(supportFtp));
            }
        }

        public override void Disconnect()
        {
            // The dump is released before the FTP object it was built on.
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

            // The base disconnect runs last, after every helper in this class is disposed and
            // cleared.
            base.Disconnect();
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // This uses the inherited MaxMessageSize and Timeout. V040500 replaces this with fixed
            // values and one retry.
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // The Version part of the firmware id picks a branch. Inside a branch, full-id
            // comparisons against each model's threshold choose the subclass.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    // An id from 3.5.0 up gets V030500, which has V2 logging; lower ids keep this
                    // class.
                    if (deviceInfo.FirmwareId >= SwiftAnalogIpGateDeviceV030500.V030500)
                    {
                        return new SwiftAnalogIpGateDeviceV030500 { DeviceInfo = deviceInfo };
                    }
                    return new SwiftAnalogIpGateDevice { DeviceInfo = deviceInfo };
                case 4:
                    // Thresholds are tested from the highest down and the first match wins. For
                    // 4.5.6, the 4.6.10 test fails and the 4.5.6 test passes, giving V040506. For
                    // 4.5.0, all three tests fail and it falls through to V040500.
                    if (deviceInfo.FirmwareId >= SwiftAnalogIpGateDeviceV040610.V040610)
                    {
                        return new SwiftAnalogIpGateDeviceV040610 { DeviceInfo = deviceInfo };
                    }
                    else if (deviceInfo.FirmwareId >= SwiftAnalogIpGateDeviceV040506.V040506)
                    {
                        return new SwiftAnalogIpGateDeviceV040506 { DeviceInfo = deviceInfo };
                    }
                    else if(deviceInfo.FirmwareId >= SwiftAnalogIpGateDeviceV040503.MinimumFirmwareVer)
                    {
                        return new SwiftAnalogIpGateDeviceV040503 { DeviceInfo = deviceInfo };
                    }
                    return new SwiftAnalogIpGateDeviceV040500 { DeviceInfo = deviceInfo };
                case 5:
                    // Any id in case 5 gets V050701 without a further check.
                    return new SwiftAnalogIpGateDeviceV050701 { DeviceInfo = deviceInfo };
                default:
                    // Version values other than 3, 4 and 5 yield SwiftUnknownDevice.
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
