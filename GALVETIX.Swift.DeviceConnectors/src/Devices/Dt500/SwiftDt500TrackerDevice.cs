using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Firmware;


namespace GALVETIX.Swift.DeviceConnectors.Devices.Dt500
{
    /// <summary>
    /// Represents the Dt500 tracker device.
    /// </summary>
    public class SwiftDt500TrackerDevice : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations, ILicensedSwiftClient
    {
        #region Constants
        /// <summary>
        /// Represents Default Dt500 CAI Port.
        /// </summary>
        public const UInt16 DefaultCaiPort = 4069;
        /// <summary>
        /// Represents Maximum Serial Iface message size.
        /// </summary>
        public const int MaxMessageSize = 512;
        /// <summary>
        /// Represents Maximum Dt500 CAI message size.
        /// </summary>
        public const int MaxCaiMessageSize = 400;
        /// <summary>
        /// Device reply on request after following time. [ms]
        /// </summary>
        public const int MaxTimeOut = 2100;
        /// <summary>
        /// Dt500 user data size ( 60KB + 4KB = ((DVRAMSIZE-DTBASEOFUSERDATA)+1024*DEF_DATAEXTANSIONSIZE)).
        /// </summary>
        private const uint TrackerUserDataSize = 65536;
        /// <summary>
        /// Dt500 external memory support size.
        /// </summary>
        public const uint TrackerExtMemSize = 8323072;
        /// <summary>
        /// Dt500 external memory start address.
        /// </summary>
        public const uint ExtMemStartAddr = 0;
        #endregion

        #region Private members

        /// <summary>
        /// Shared across instances, since the configuration support description does not depend on
        /// the connected device.
        /// </summary>
        private static readonly SwiftMemberInfo c_cfgInfo = new SwiftMemberInfo(typeof(SwiftConfigurationCommands));
        #endregion

        #region Overriden methods
        
        /// <summary>
        /// Gets information describing device support of configuration.
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration { get { return c_cfgInfo; } }

        /// <summary>
        /// Fails early with a device-specific exception instead of building commands around a null
        /// client.
        /// </summary>
        public override SwiftConfigurationCommands GetConfigurationCommands()
        {
            if (Client == null) throw new SwiftDeviceNotConnectedException(this);
            return new SwiftConfigurationCommands(Client);
        }

        /// <summary>
        /// A new command object is built on every get, bound to whatever Client is current at that
        /// moment.
        /// </summary>
        public override SwiftHistoryCommands SupportHistory
        {
            get { return new SwiftHistoryCommands(Client); }
        }

        public override SwiftExtMemCommandsBase SupportExternalMemory
        {
            // External memory covers addresses 0 to TrackerExtMemSize, which is 8323072 bytes,
            // roughly 7.9 MB.
            get { return new SwiftExtMemCommands(Client, 0, TrackerExtMemSize); }
        }

        /// <summary>
        /// Creates and returns swift client instance for support current device.
        /// </summary>
        /// <param name="connection">Reference to Swift Serial Connection instance which client uses.</param>
        /// <returns>New swift client instance.</returns>
        protected override SwiftClient GetClient(SwiftSerialConnection connection)
        {
            return new SwiftSerialClient(connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Creates and returns swift client instance for support current device.
        /// </summary>
        /// <param name="connection">Reference to Swift Cai UDP Connection instance which client uses.</param>
        /// <returns>New swift client instance.</returns>
        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            // Port 0 means no port was given; the connection is rebuilt on DefaultCaiPort and
            // handed back through ref so the caller sees the resolved target.
            if (connection.Target.Port == 0)
                connection = new SwiftCaiConnection(
                    connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));

            // Uses MaxCaiMessageSize (400) for this CAI client.
            return new SwiftRoIpClient(ref connection, MaxCaiMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            // Same port-0 defaulting as CAI; the Ralrenex endpoint itself is copied unchanged and
            // only the target gets DefaultCaiPort.
            if (connection.Target.Port == 0)
                connection = new SwiftRalrenexConnection(
                    new SwiftIpRemoteConnection(connection.Address,connection.Port), new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));

            // No timeout is passed, so the Ralrenex client uses its own default.
            return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
        }

        /// <summary>
        /// Gets all device interfaces.
        /// </summary>
        /// <returns></returns>
        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftSerialConnection), typeof(SwiftCaiConnection), typeof(SwiftRalrenexConnection) };
        }

        public override void SystemReset()
        {
            var message = new SwiftDeviceSystemResetRequest();
            // Sent without waiting for a reply, because the device resets and may not answer.
            Client.Send(message);
        }

        /// <summary>
        /// Streams the image in payload-sized chunks, each tagged with its byte offset, then asks
        /// the device to apply the buffer and check it by length and CRC16.
        /// </summary>
        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            var rawData = firmware.RawData();
            // The chunk size is derived from the client's message payload, so the chunk count
            // depends on the connection type.
            var chunkSize = Client.CalculateMessagePayloadSize();
            UInt32 ind = 0;
            while (ind < rawData.Length)
            {
                UInt32 actualSize;
                // The last chunk is trimmed to the bytes that remain; for example, with 1000 bytes
                // and a 400-byte chunk size the offsets are 0, 400 and 800, and the last chunk is
                // 200 bytes.
                if ((ind + chunkSize) <= rawData.Length)
                    actualSize = chunkSize;
                else
                    actualSize = (UInt32)rawData.Length - ind;
                var chunk = new byte[actualSize];
                Buffer.BlockCopy(rawData, (int)ind, chunk, 0, (int)actualSize);
                Client.Request(new SwiftDeviceWriteFirmwareRequest(chunk, ind));
                // Progress reports the offset of the chunk just sent, so it never reaches the full
                // length inside the loop.
                if (progress != null)
                    progress.Report(new SwiftProgressEventArgs(rawData.Length, ind));
                // Advances by the full chunk size, which ends the loop after the trimmed last
                // chunk.
                ind += chunkSize;
            }
            var crc16 = SwiftFormatter.calc_crc16(rawData);
            // The apply request differs for bootloader images and application images; both use the
            // same CRC over the whole image.
            if(!firmware.IsBootloader)
                Client.Request(new SwiftDeviceUpdateFirmwareFromBufferRequest(rawData.Length, (UInt16)crc16));
            else
                Client.Request(new SwiftDeviceUpdateBootloaderFromBufferRequest(rawData.Length, (UInt16)crc16));
        }

        public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
        {
            // Stores the returned device info so later reads reflect the data the server applied.
            DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
            return DeviceInfo;
        }

        #endregion
    }
}
