/*
 * Models the AMBE variant of the A100 IP gate as a device object and picks which class of its
 * version chain to build from the firmware id. CreateIpGate switches on the major version, then
 * compares the full id against version constants held by the subclasses. Each subclass adds or
 * overrides only a few members on top of this one. The FTP, device dump and logging helpers are
 * created lazily from Client on first read and kept in fields until Disconnect disposes and clears
 * them, so the next read after reconnecting builds new ones.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Ambe
{
    /// <summary>
    /// XmlInclude lists the derived versions so XmlSerializer can write and read them through a
    /// reference typed as this base class.
    /// </summary>
    [XmlInclude(typeof(SwiftAmbeUsbIpGateA100DeviceV040500))]
    [XmlInclude(typeof(SwiftAmbeUsbIpGateA100DeviceV040501))]
    [XmlInclude(typeof(SwiftAmbeUsbIpGateA100DeviceV040605))]
    [XmlInclude(typeof(SwiftAmbeUsbIpGateA100DeviceV050701))]
    public class SwiftAmbeUsbIpGateA100Device : SwiftIpGateDevice
    {
        #region Members

        /// <summary>
        /// NonSerialized keeps these per-connection helpers out of binary serialization; each is
        /// null until its property is first read and again after Disconnect.
        /// </summary>
        [NonSerialized]
        private SwiftFtpCommands m_supportFtp;
        [NonSerialized]
        private SwiftFtpDeviceDump m_deviceDump;
        [NonSerialized]
        private SwiftFtpLoggingCommands m_supportLogging;

        #endregion

        #region SwiftDevice

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // The pattern test fails when Client is null or is another client type, and those
                // cases yield null; otherwise a new AmbeAudioIpGateDevice is made on every read
                // rather than cached.
                if (Client is SwiftIpGateLanClient client)
                {
                    return new AmbeAudioIpGateDevice(client);
                }
                return null;
            }
        }

        /// <summary>
        /// This base class reports no serial number; V040501 and its subclasses read one through
        /// StmF2SerialNumberProvider.
        /// </summary>
        public override string SerialNumber => string.Empty;

        #region Sw.Ip.Gate

        public override SwiftFtpCommands SupportFtp
        {
            get
            {
                if (m_supportFtp == null)
                {
                    m_supportFtp = new SwiftFtpCommands(Client);
                }
                return m_supportFtp;
            }
        }

        public override ISwiftDeviceDump SupportDeviceDump
        {
            get
            {
                // Reading SupportFtp here creates the FTP helper as a side effect. The null test
                // only takes effect when an override of SupportFtp returns null, and then no dump
                // helper is made.
                if (SupportFtp == null)
                {
                    return null;
                }
                if (m_deviceDump == null)
                {
                    m_deviceDump = new SwiftFtpDeviceDump(SupportFtp);
                }
                return m_deviceDump;
            }
        }

        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // Logging is built on the FTP helper, so it is null whenever SupportFtp is.
                if (SupportFtp == null)
                {
                    return null;
                }
                if (m_supportLogging == null)
                {
                    m_supportLogging = new SwiftFtpLoggingCommands(SupportFtp);
                }
                return m_supportLogging;
            }
        }

        #endregion

        /// <summary>
        /// Every AMBE class shown inherits this client, which gets fixed values 3200 and 3200
        /// instead of the Timeout used by the analog base, with RequestRetries set to 1.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, 3200, 3200) { RequestRetries = 1 };
        }

        /// <summary>
        /// The dump and logging helpers are disposed along with the FTP helper they were built on.
        /// Each field is then cleared so the lazy getters rebuild from the current Client, and
        /// base.Disconnect runs last.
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

        /// <summary>
        /// Builds the device object for a firmware id; DeviceInfo is set through the initializer
        /// after construction, so members read it only when accessed.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                // Major 3 gets this base class with no further check.
                case 3:
                    return new SwiftAmbeUsbIpGateA100Device { DeviceInfo = deviceInfo };

                case 4:
                    {
                        // Tests run from newest to oldest so the highest matching threshold wins:
                        // 4.6.5 or above gives V040605, 4.5.1 up to below 4.6.5 gives V040501, and
                        // a lower 4.x id such as 4.4.0 gives V040500.
                        if (deviceInfo.FirmwareId >= SwiftAmbeUsbIpGateA100DeviceV040605.V040605)
                        {
                            return new SwiftAmbeUsbIpGateA100DeviceV040605 { DeviceInfo = deviceInfo };
                        }

                        return deviceInfo.FirmwareId >= SwiftAmbeUsbIpGateA100DeviceV040501.V040501
                            ? new SwiftAmbeUsbIpGateA100DeviceV040501 { DeviceInfo = deviceInfo }
                            : new SwiftAmbeUsbIpGateA100DeviceV040500 { DeviceInfo = deviceInfo };
                    }

                // Every major-5 id gets V050701, whatever its minor and patch numbers.
                case 5:
                    return new SwiftAmbeUsbIpGateA100DeviceV050701 { DeviceInfo = deviceInfo };
                // Majors other than 3, 4 and 5 produce SwiftUnknownDevice instead of an error.
                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }

        #endregion
    }
}
