/*
 * Models the R2 USB A100 IP gate, which has no FTP access: FTP and device dump report null, while
 * logging and external memory use command classes that talk to Client directly. Audio, logging and
 * NAND external memory helpers are created lazily and cached until Disconnect disposes and clears
 * them. CreateIpGate chooses between this class and V040610.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Usb
{
    // Sw.IpGateUsbUniversalR2:3.4.s|S.[IpGateMototrbo|IpGateAnalog|IpGateDigitalDmr]_3.05.00|O.IpGateLAN
    [XmlInclude(typeof(SwiftA100R2UsbDeviceV040610))]
    public class SwiftA100R2UsbDevice : SwiftIpGateDevice
    {
        private const uint c_sectorSize = 2048;
        private const uint c_memBlockSize = 0x20000;      //128K
        /// <summary>
        /// Equals 1024 blocks of c_memBlockSize (0x8000000 / 0x20000 = 1024).
        /// </summary>
        private const uint c_trackerExtMemSize = 0x8000000;// 128MB

        /// <summary>
        /// Log area size passed to SwiftLoggingCommandsV3; it equals 6 blocks of c_memBlockSize
        /// (0xC0000 / 0x20000 = 6).
        /// </summary>
        private const int c_logSize = 0xC0000;// 768K

        #region Members

        [NonSerialized]
        private SwiftAudioBase m_audioDevice;
        [NonSerialized]
        private SwiftLoggingCommandsV3 m_supportLogging;
        [NonSerialized]
        private SwiftNandExtMemCommands m_nandExtMem;

        #endregion

        #region SwiftDevice

        /// <summary>
        /// Unlike the other A100 base classes, this one reads serial numbers for every firmware it
        /// is built for, through a new StmF2SerialNumberProvider per read.
        /// </summary>
        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftIpGateLanClient client)
                {
                    // The audio object is cached; a null or non-LAN Client returns null without
                    // touching the cache.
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

        /// <summary>
        /// There is no FTP on this device, so callers needing FTP or a device dump must handle
        /// null.
        /// </summary>
        public override SwiftFtpCommands SupportFtp => null;

        public override ISwiftDeviceDump SupportDeviceDump => null;

        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // Logging goes straight through Client with the c_logSize area instead of through
                // FTP files.
                if (m_supportLogging == null)
                {
                    m_supportLogging = new SwiftLoggingCommandsV3(Client, c_logSize);
                }
                return m_supportLogging;
            }
        }

        public override SwiftExtMemCommandsBase SupportExternalMemory
        {
            get
            {
                if (m_nandExtMem == null)
                {
                    // Passes 0, the 128MB size and the 128K block size; the helper is cached until
                    // Disconnect.
                    m_nandExtMem = new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize);
                }
                return m_nandExtMem;
            }
        }

        #endregion

        /// <summary>
        /// All three cached helpers are disposed and cleared before base.Disconnect; there are no
        /// FTP helpers to release.
        /// </summary>
        public override void Disconnect()
        {
            m_supportLogging?.Dispose();
            m_supportLogging = null;
            m_audioDevice?.Dispose();
            m_audioDevice = null;
            m_nandExtMem?.Dispose();
            m_nandExtMem = null;
            base.Disconnect();
        }

        /// <summary>
        /// Uses the device's Timeout with no fixed values or retry setting.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        #endregion

        /// <summary>
        /// Only major versions 3 and 4 are recognized. Every other major version gives SwiftUnknownDevice.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            if (deviceInfo.FirmwareId.Version == 3 || deviceInfo.FirmwareId.Version == 4)
            {
                // For example, 4.6.10 or above gives V040610, while 4.5.0 gives this base class.
                if (deviceInfo.FirmwareId >= SwiftA100R2UsbDeviceV040610.V040610)
                {
                    return new SwiftA100R2UsbDeviceV040610 { DeviceInfo = deviceInfo };
                }
                return new SwiftA100R2UsbDevice { DeviceInfo = deviceInfo };
            }
            return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
        }
    }
}
