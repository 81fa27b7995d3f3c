/*
 * Models the A200 R2 USB gateway, matching the R2 Mtm device: a LAN client with its own size and
 * timeout, cached PCM audio, and logging and NAND external-memory commands, all built lazily and
 * disposed in Disconnect. It has a single security-enabled subclass and no Version 5 class, which
 * CreateIpGate reflects.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A200.R2.Usb
{
    /// <summary>
    /// Only V040610 is listed for XmlSerializer, matching the only subclass CreateIpGate can
    /// return.
    /// </summary>
    [XmlInclude(typeof(SwiftA200R2UsbDeviceV040610))]
    public class SwiftA200R2UsbDevice : SwiftIpGateDevice
    {
        private const uint c_sectorSize = 0x0800; // 2K
        private const uint c_memBlockSize = 0x20000; // 128K
        /// <summary>
        /// 0x800_0000 = 134,217,728 = 128 × 1,048,576, the external-memory size from offset 0.
        /// </summary>
        private const uint c_trackerExtMemSize = 0x800_0000; // 128Mb
        /// <summary>
        /// 0xC_0000 = 786,432 = 768 × 1024, the log size for SwiftLoggingCommandsV3.
        /// </summary>
        private const int c_logSize = 0xC_0000; // 768Kb
        public const int Timeout = 200;
        /// <summary>
        /// Hides the inherited MaxMessageSize; GetClient passes this 1028 together with Timeout
        /// 200.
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
                // Audio is cached only when the client is a LAN client; other clients get null.
                if (Client is SwiftIpGateLanClient)
                    return m_audioDevice ?? (m_audioDevice = new Pcm8KAudioIpGateDevice((SwiftIpGateLanClient) Client));
                return null;
            }
        }

        public override ISwiftDeviceDump SupportDeviceDump => null;

        public override SwiftLoggingBase SupportLogging => m_supportLogging ?? (m_supportLogging = new SwiftLoggingCommandsV3(Client, c_logSize));

        public override SwiftExtMemCommandsBase SupportExternalMemory =>
            m_nandExtMem ?? (m_nandExtMem = new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize));

        /// <summary>
        /// No RequestRetries set here, unlike the AMBE devices which set 1.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        /// <summary>
        /// Order: logging, audio, memory, then base.Disconnect; each field is cleared so later
        /// reads rebuild on the new client.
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
        /// Only firmware major versions 3 and 4 give a known device class. Everything else becomes
        /// SwiftUnknownDevice.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            if (deviceInfo.FirmwareId.Version == 3 || deviceInfo.FirmwareId.Version == 4)
            {
                // Applies to Version 3 too; firmware at or above 4.6.10 gets the security
                // subclass, anything lower within 3 or 4 gets this class.
                if (deviceInfo.FirmwareId >= SwiftA200R2UsbDeviceV040610.V040610)
                    return new SwiftA200R2UsbDeviceV040610 { DeviceInfo = deviceInfo };
                return new SwiftA200R2UsbDevice { DeviceInfo = deviceInfo };
            }

            return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
        }
    }
}
