/*
 * Models the A200 R2 Mtm gateway: the same LAN client settings, cached PCM audio, logging and NAND
 * external-memory commands as the R2 analog device, but without an audio tuner. Helpers are
 * created lazily, cached and disposed in Disconnect; CreateIpGate chooses the class from firmware
 * Version 4 or 5.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Mtm
{
    [XmlInclude(typeof(SwiftA200R2MtmDeviceV040609))]
    [XmlInclude(typeof(SwiftA200R2MtmDeviceV050701))]
    public class SwiftA200R2MtmDevice : SwiftIpGateDevice
    {
        private const uint c_sectorSize = 0x0800; // 2K
        /// <summary>
        /// 0x20000 = 131,072 = 128 × 1024; block size for the external-memory commands.
        /// </summary>
        private const uint c_memBlockSize = 0x20000; // 128K
        private const uint c_trackerExtMemSize = 0x800_0000; // 128Mb
        /// <summary>
        /// 0xC_0000 = 786,432 = 768 × 1024; log size handed to SwiftLoggingCommandsV3.
        /// </summary>
        private const int c_logSize = 0xC_0000; // 768Kb
        public const int Timeout = 200;
        /// <summary>
        /// Hides the inherited MaxMessageSize, so GetClient here passes 1028.
        /// </summary>
        public const int MaxMessageSize = 1028;

        private SwiftAudioBase m_audioDevice;
        private SwiftLoggingCommandsV3 m_supportLogging;
        private SwiftNandExtMemCommands m_nandExtMem;

        public override string SerialNumber => new StmF2SerialNumberProvider(DeviceInfo).GetSerialString();

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // The cache is only filled and returned while Client is a LAN client.
                if (Client is SwiftIpGateLanClient)
                    return m_audioDevice ?? (m_audioDevice = new Pcm8KAudioIpGateDevice((SwiftIpGateLanClient) Client));
                return null;
            }
        }

        public override ISwiftDeviceDump SupportDeviceDump => null;

        public override SwiftLoggingBase SupportLogging => m_supportLogging ?? (m_supportLogging = new SwiftLoggingCommandsV3(Client, c_logSize));

        /// <summary>
        /// Range 0 to c_trackerExtMemSize (134,217,728) with block size c_memBlockSize, built once
        /// and reused until Disconnect.
        /// </summary>
        public override SwiftExtMemCommandsBase SupportExternalMemory => m_nandExtMem ?? (m_nandExtMem = new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize));

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        /// <summary>
        /// Releases logging, audio and memory and clears their fields so the next reads bind to the
        /// new client; base.Disconnect runs last.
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


        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            // Version 4 at or above 4.6.9 gets V040609 and lower 4 stays on this class; Version 5
            // always gets V050701; Version 3 and others become SwiftUnknownDevice.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 4:
                    if (deviceInfo.FirmwareId >= SwiftA200R2MtmDeviceV040609.V040609)
                        return new SwiftA200R2MtmDeviceV040609 { DeviceInfo = deviceInfo };
                    return new SwiftA200R2MtmDevice {DeviceInfo = deviceInfo};

                case 5:
                    return new SwiftA200R2MtmDeviceV050701 {DeviceInfo = deviceInfo};

                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }

        }
    }
}
