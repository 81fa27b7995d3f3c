/*
 * Models the analog A100 IP gate and picks which class of its version chain to build from the
 * firmware id; each subclass overrides a few members. Audio, FTP, device dump and logging helpers
 * are made lazily on first read and held in fields. The dump and logging helpers are built on the
 * FTP helper, so reading either one creates it too. Disconnect disposes and clears all four, so
 * the getters rebuild them from the Client that is current at the next read.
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

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Analog
{
    // Sw.IpGateAnalogMotorola:1.2|O.IpGateLAN|S.IpGateAnalog_3.05.00
    [XmlInclude(typeof(SwiftAnalogIpGateA100DeviceV030500))]
    [XmlInclude(typeof(SwiftAnalogIpGateA100DeviceV040500))]
    [XmlInclude(typeof(SwiftAnalogIpGateA100DeviceV040503))]
    [XmlInclude(typeof(SwiftAnalogIpGateA100DeviceV040610))]
    [XmlInclude(typeof(SwiftAnalogIpGateA100DeviceV050701))]
    public class SwiftAnalogIpGateA100Device : SwiftIpGateDevice
    {
        #region Members

        /// <summary>
        /// NonSerialized keeps these per-connection helpers out of binary serialization; each stays
        /// null until its getter runs.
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

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftIpGateLanClient client)
                {
                    // Unlike the AMBE class, the audio object is cached, so repeated reads share
                    // one Pcm8KAudioIpGateDevice until Disconnect; a null or non-LAN Client gives
                    // null.
                    if (m_audioDevice == null)
                    {
                        m_audioDevice = new Pcm8KAudioIpGateDevice(client);
                    }
                    return m_audioDevice;
                }
                return null;
            }
        }

        /// <summary>
        /// No serial number below 4.5.3; V040503 and its subclasses override this.
        /// </summary>
        public override string SerialNumber => string.Empty;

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
                // This check only applies if an override of SupportFtp returns null; in this class
                // the read creates the FTP helper, which is never null.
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
                // Logging is built on the FTP helper; V030500 and its subclasses replace it with
                // SwiftFtpLoggingCommandsV2.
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
        /// The audio object is disposed after the FTP-based helpers and before base.Disconnect;
        /// clearing each field lets the lazy getters start fresh.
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
        /// Uses the device's Timeout; V040500 and its subclasses override this with fixed values
        /// and one retry.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        #endregion

        /// <summary>
        /// Maps a firmware id to a device object, setting DeviceInfo through the initializer after
        /// construction.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    // Ids at or above 3.5.0 get V030500, so 3.5.0 does while 3.4.9 falls to this
                    // base class.
                    return deviceInfo.FirmwareId >= SwiftAnalogIpGateA100DeviceV030500.V030500
                        ? new SwiftAnalogIpGateA100DeviceV030500 { DeviceInfo = deviceInfo }
                        : new SwiftAnalogIpGateA100Device { DeviceInfo = deviceInfo };

                case 4:
                    {
                        // Checks run newest first so the highest threshold a version meets
                        // decides: 4.6.10 and up gives V040610, 4.5.3 up to below it gives
                        // V040503, and lower 4.x ids such as 4.0.0 give V040500.
                        if (deviceInfo.FirmwareId >= SwiftAnalogIpGateA100DeviceV040610.V040610)
                        {
                            return new SwiftAnalogIpGateA100DeviceV040610 { DeviceInfo = deviceInfo };
                        }

                        return deviceInfo.FirmwareId >= SwiftAnalogIpGateA100DeviceV040503.V040503
                            ? new SwiftAnalogIpGateA100DeviceV040503 { DeviceInfo = deviceInfo }
                            : new SwiftAnalogIpGateA100DeviceV040500 { DeviceInfo = deviceInfo };
                    }

                // Any major-5 id gets V050701.
                case 5:
                    return new SwiftAnalogIpGateA100DeviceV050701 { DeviceInfo = deviceInfo };

                // Unrecognised majors become SwiftUnknownDevice rather than an error.
                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }

        #endregion
    }
}
