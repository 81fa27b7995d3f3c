/*
 * Models the A200 R2 AMBE gateway with a serial number from DeviceInfo, AMBE audio over a LAN
 * client, and logging and NAND external-memory commands that talk to the client directly rather
 * than through FTP. Logging and memory helpers are built lazily, cached, and released in
 * Disconnect; CreateIpGate maps firmware Version 4 and 5 to this class or its subclasses.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Ambe
{
    [XmlInclude(typeof(SwiftA200R2HlDeviceV040605))]
    [XmlInclude(typeof(SwiftA200R2HlDeviceV050701))]
    public class SwiftA200R2HlDevice : SwiftIpGateDevice
    {
        private const uint c_sectorSize = 0x0800; // 2K
        /// <summary>
        /// 0x20000 = 131,072 = 128 × 1024; passed as the block size of the external-memory
        /// commands.
        /// </summary>
        private const uint c_memBlockSize = 0x20000; // 128K
        /// <summary>
        /// 0x800_0000 = 134,217,728 = 128 × 1,048,576; the external-memory range runs from 0 up to
        /// this size.
        /// </summary>
        private const uint c_trackerExtMemSize = 0x800_0000; // 128Mb
        /// <summary>
        /// 0xC_0000 = 786,432 = 768 × 1024, given to SwiftLoggingCommandsV3 as the log size.
        /// </summary>
        private const int c_logSize = 0xC_0000; // 768Kb

        private SwiftLoggingCommandsV3 m_supportLogging;
        private SwiftNandExtMemCommands m_nandExtMem;

        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

        public override SwiftAudioBase IsAudioDevice => Client is SwiftIpGateLanClient ? new AmbeAudioIpGateDevice((SwiftIpGateLanClient) Client) : null;

        /// <summary>
        /// No dump support here: this class has no FTP object to build one on.
        /// </summary>
        public override ISwiftDeviceDump SupportDeviceDump => null;

        public override SwiftLoggingBase SupportLogging => m_supportLogging ?? (m_supportLogging = new SwiftLoggingCommandsV3(Client, c_logSize));

        public override SwiftExtMemCommandsBase SupportExternalMemory =>
            m_nandExtMem ?? (m_nandExtMem = new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize));

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, 3200, 3200)
            {
                RequestRetries = 1
            };
        }

        /// <summary>
        /// The audio object is not cached, so only logging and memory need disposing before
        /// base.Disconnect.
        /// </summary>
        public override void Disconnect()
        {
            m_supportLogging?.Dispose();
            m_supportLogging = null;
            m_nandExtMem?.Dispose();
            m_nandExtMem = null;

            base.Disconnect();
        }

        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // Version 3 has no case here and falls to SwiftUnknownDevice; for 4, firmware at or
            // above 4.6.5 gets V040605 and lower Version 4 firmware stays on this class.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 4:
                    if (deviceInfo.FirmwareId >= SwiftA200R2HlDeviceV040605.V040605)
                        return new SwiftA200R2HlDeviceV040605 {DeviceInfo = deviceInfo};
                    return new SwiftA200R2HlDevice {DeviceInfo = deviceInfo};

                case 5:
                    return new SwiftA200R2HlDeviceV050701 {DeviceInfo = deviceInfo};

                default:
                    return new SwiftUnknownDevice {DeviceInfo = deviceInfo};
            }
        }
    }
}
