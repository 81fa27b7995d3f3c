/*
 * Drives an IP gate device variant whose logging and external memory command objects are created
 * lazily on the current client and disposed in Disconnect. Audio is offered only when the client
 * is a SwiftIpGateLanClient, and CreateIpGate maps the firmware id to this class or a versioned
 * subclass.
 */
using System;
using System.Xml.Serialization;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Ambe
{
    [XmlInclude(typeof(SwiftA100R2HlDeviceV040605))]
    [XmlInclude(typeof(SwiftA100R2HlDeviceV050701))]
    public class SwiftA100R2HlDevice : SwiftIpGateDevice
    {
        private const uint c_sectorSize = 2048;
        /// <summary>
        /// A block is 131072 bytes, and 1024 blocks give an external memory size of 134217728
        /// bytes.
        /// </summary>
        private const uint c_memBlockSize = 128 * 1024;
        private const uint c_trackerExtMemSize = c_memBlockSize * 1024;

        private const int c_logSize = 128 * 3 * (int)c_sectorSize; //  768K = 128 * 2K * 3 = 128 (number of LFS blocks) * 2K (LFS block size) * 3 (triple buffer)

        private SwiftLoggingCommandsV3 m_supportLogging;
        private SwiftNandExtMemCommands m_nandExtMem;
        
        public override String SerialNumber
        {
            get { return new StmF2SerialNumberProvider(DeviceInfo).GetSerialString(); }
        }

        /// <summary>
        /// Returns null unless the client is the LAN client, so other connections get no audio
        /// object.
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                var lanClient = Client as SwiftIpGateLanClient;
                if (lanClient != null)
                    return new AmbeAudioIpGateDevice(lanClient);
                return null;
            }
        }

        /// <summary>
        /// Null signals that no device dump is available.
        /// </summary>
        public override ISwiftDeviceDump SupportDeviceDump
        {
            get { return null; }
        }

        public override SwiftLoggingBase SupportLogging
        {
            get
            {
                // Created once on first access and reused until Disconnect disposes it.
                if (m_supportLogging == null)
                    m_supportLogging = new SwiftLoggingCommandsV3(Client, c_logSize);

                return m_supportLogging;
            }
        }

        public override SwiftExtMemCommandsBase SupportExternalMemory
        {
            get
            {
                // Built with start 0, total size c_trackerExtMemSize and block size
                // c_memBlockSize, then reused until Disconnect.
                if (m_nandExtMem == null)
                    m_nandExtMem = new SwiftNandExtMemCommands(Client, 0, c_trackerExtMemSize, c_memBlockSize);

                return m_nandExtMem;
            }
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // The IP remote connection is served by the LAN client with both timing arguments at
            // 3200 and a single request retry; no port substitution is done here.
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, 3200, 3200) { RequestRetries = 1 };
        }

        public override void Disconnect()
        {
            // Each cached object is disposed and cleared before base.Disconnect so the next access
            // after reconnecting builds new ones on the new client.
            m_supportLogging?.Dispose();
            m_supportLogging = null;

            m_nandExtMem?.Dispose();
            m_nandExtMem = null;

            base.Disconnect();
        }

        /// <summary>
        /// Example: a Version 4 id of 4.6.5 or higher gives SwiftA100R2HlDeviceV040605, an earlier
        /// Version 4 id gives this class, any Version 5 id gives SwiftA100R2HlDeviceV050701, and
        /// anything else SwiftUnknownDevice.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 4:
                    if (deviceInfo.FirmwareId >= SwiftA100R2HlDeviceV040605.V040605)
                        return new SwiftA100R2HlDeviceV040605 { DeviceInfo = deviceInfo };

                    return new SwiftA100R2HlDevice { DeviceInfo = deviceInfo };

                case 5:
                    return new SwiftA100R2HlDeviceV050701 { DeviceInfo = deviceInfo };

                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
