/*
 * Drives the analog variant of the IP gate device, streaming audio through Pcm8KStreamIpGateAudio
 * over the LAN client and exposing an audio tuner when connected over an IP remote connection.
 * Tuner, logging and external memory objects are created lazily on first access and disposed
 * together in Disconnect. CreateIpGate maps the firmware id to this class or a versioned subclass.
 */
using System;
using System.Xml.Serialization;

using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;
using GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.R2.Analog
{
    [XmlInclude(typeof(SwiftA100R2AnalogDeviceV040610))]
    [XmlInclude(typeof(SwiftA100R2AnalogDeviceV050701))]
    public class SwiftA100R2AnalogDevice : SwiftIpGateDevice
    {
        private const uint c_sectorSize     = 2048;
        private const uint c_memBlockSize   = 128 * 1024;
        /// <summary>
        /// 1024 blocks of 131072 bytes give 134217728 bytes of external memory.
        /// </summary>
        private const uint c_trackerExtMemSize = c_memBlockSize * 1024;

        private const int c_logSize = 128 * 3 * (int)c_sectorSize; //  768K = 128 * 2K * 3 = 128 (number of LFS blocks) * 2K (LFS block size) * 3 (triple buffer)

        /// <summary>
        /// These three caches live for one connection; Disconnect disposes and nulls each.
        /// </summary>
        private SwiftAudioTuner                 m_audioTuner;
        private SwiftLoggingCommandsV3          m_supportLogging;
        private SwiftNandExtMemCommands         m_nandExtMem;
        
        public override String SerialNumber
        {
            get { return new StmF2SerialNumberProvider(DeviceInfo).GetSerialString(); }
        }

        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                var lanClient = Client as SwiftIpGateLanClient;
                // Only the LAN client carries the PCM stream; for any other client the property
                // returns null.
                if (lanClient != null)
                    return new Pcm8KStreamIpGateAudio(lanClient);
                return null;
            }
        }

        public override SwiftAudioTuner AudioTuner
        {
            get
            {
                // The tuner is made only when the connection is an IP remote one, and the cast
                // requires Client.Connector to be a SwiftIpGateXcmpConnector or it throws
                // InvalidCastException; otherwise the property returns null unless a tuner is
                // already cached.
                if (m_audioTuner == null && Connection is SwiftIpRemoteConnection)
                    m_audioTuner = new SwiftAudioTuner((SwiftIpGateXcmpConnector)Client.Connector);

                return m_audioTuner;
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

        public override void Disconnect()
        {
            // The tuner is released first, then logging and external memory, and only then
            // base.Disconnect, so a reconnect rebuilds all three on the new client.
            m_audioTuner?.Dispose();
            m_audioTuner = null;

            m_supportLogging?.Dispose();
            m_supportLogging = null;

            m_nandExtMem?.Dispose();
            m_nandExtMem = null;

            base.Disconnect();
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // Uses the MaxMessageSize and Timeout inherited from the base device type.
            return new SwiftIpGateLanClient(ref connection, MaxMessageSize, Timeout);
        }

        /// <summary>
        /// Example: a Version 4 id of 4.6.10 or higher gives SwiftA100R2AnalogDeviceV040610 and
        /// 4.6.9 gives this class; any Version 5 id gives SwiftA100R2AnalogDeviceV050701 and other
        /// versions SwiftUnknownDevice.
        /// </summary>
        public static SwiftDevice CreateIpGate(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 4:
                    if (deviceInfo.FirmwareId >= SwiftA100R2AnalogDeviceV040610.V040610)
                        return new SwiftA100R2AnalogDeviceV040610 { DeviceInfo = deviceInfo };

                    return new SwiftA100R2AnalogDevice { DeviceInfo = deviceInfo };

                case 5:
                    return new SwiftA100R2AnalogDeviceV050701 { DeviceInfo = deviceInfo };

                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
