/*
 * Models the USB A100 IP gate and picks which class of its version chain to build from the
 * firmware id. Audio, FTP, device dump and logging helpers are made lazily and cached. Dump and
 * logging are built on the FTP helper, so reading either one also creates it. Disconnect disposes
 * and clears all four before the base disconnect, so the next read rebuilds them from the Client
 * current then. Subclasses change single members such as logging and serial number.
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

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Usb
{
    // Specific to DMRtbl057-5DXXXX_AIO_sA100.60_IpGate_sL1.40_IpGateLAN_B1_sW002.03.05_20180823 
    [XmlInclude(typeof(SwiftUsbIpGateA100DeviceV030500))]
    [XmlInclude(typeof(SwiftUsbIpGateA100DeviceV030501))]
    [XmlInclude(typeof(SwiftUsbIpGateA100DeviceV030605))]
    [XmlInclude(typeof(SwiftUsbIpGateA100DeviceV040500))]
    public class SwiftUsbIpGateA100Device : SwiftIpGateDevice
    {
        #region Members

        /// <summary>
        /// Per-connection helpers kept out of binary serialization; each is null until first read
        /// and after Disconnect.
        /// </summary>
        [NonSerialized]
        private SwiftAudioBase m_audioDevice;
        [NonSerialized]
        private SwiftFtpLoggingCommands m_supportLogging;
        [NonSerialized]
        private SwiftFtpCommands m_supportFtp;
        [NonSerialized]
        private SwiftFtpDeviceDump m_deviceDump;
        #endregion

        #region SwiftDevice

        /// <summary>
        /// Empty in this class; V030501 overrides it to read a real serial number.
        /// </summary>
        public override string SerialNumber => string.Empty;

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftIpGateLanClient client)
                {
                    // Cached, so repeated reads share one Pcm8KAudioIpGateDevice; a null or
                    // non-LAN Client gives null.
                    if (m_audioDevice == null)
                    {
                        m_audioDevice = new Pcm8KAudioIpGateDevice(client);
                    }
                    return m_audioDevice;
                }
                return null;
            }
        }

        #region Sw.IpGate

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
                // This check only matters if an override of SupportFtp returns null; here reading
                // it creates the FTP helper.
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
                // Logging reads FTP files; V030500 replaces it with SwiftFtpLoggingCommandsV2.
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

        /// <summary>
        /// The FTP-based helpers go first, then audio, then base.Disconnect; each field is set to
        /// null so the lazy getters build new helpers later.
        /// </summary>
        public override void Disconnect()
        {
            m_deviceDump?.Dispose();
            m_deviceDump = null;
            m_supportFtp?.Dispose();
            m_supportFtp = null;
            m_supportLogging?.Dispose();
            m_supportLogging = null;
            m_audioDevice?.Dispose();
            m_audioDevice = null;
            base.Disconnect();
        }

        /// <summary>
        /// Uses the device's Timeout, with no retry setting.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        #endregion

        /// <summary>
        /// Returns a device object for a firmware id, with DeviceInfo set by the initializer after
        /// construction.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    // Thresholds are tested from highest to lowest, since a 3.5.0 test placed
                    // first would also catch 3.5.1 and 3.6.5 ids and stop there. So 3.6.5 and up
                    // gives V030605, 3.5.1 up to below it gives V030501, and 3.5.0 itself gives
                    // V030500.
                    if (deviceInfo.FirmwareId >= SwiftUsbIpGateA100DeviceV030605.V030605)
                    {
                        return new SwiftUsbIpGateA100DeviceV030605 { DeviceInfo = deviceInfo };
                    }
                    if (deviceInfo.FirmwareId >= SwiftUsbIpGateA100DeviceV030501.V030501)
                    {
                        return new SwiftUsbIpGateA100DeviceV030501 { DeviceInfo = deviceInfo };
                    }
                    if (deviceInfo.FirmwareId >= SwiftUsbIpGateA100DeviceV030500.MinimumFirmwareVer)
                    {
                        return new SwiftUsbIpGateA100DeviceV030500 { DeviceInfo = deviceInfo };
                    }
                    // Major-3 ids below 3.5.0, such as 3.4.0, get this base class.
                    return new SwiftUsbIpGateA100Device { DeviceInfo = deviceInfo };

                case 4:
                    {
                        // Major 4 yields V040500 only when the == test against 4.5.0 passes; any
                        // id failing it, such as 4.5.1, becomes SwiftUnknownDevice.
                        if (deviceInfo.FirmwareId == new SwiftVersion(4, 5, 0))
                        {
                            return new SwiftUsbIpGateA100DeviceV040500 { DeviceInfo = deviceInfo };
                        }
                        return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
                    }
                default:
                    // Majors other than 3 and 4 become SwiftUnknownDevice.
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }

        #endregion
    }
}
