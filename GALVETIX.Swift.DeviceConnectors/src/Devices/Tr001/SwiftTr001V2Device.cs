using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.ExternalMemory;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Tr001
{
    /// <summary>
    /// Represents Swift TR001 device.
    /// </summary>
    public class SwiftTr001V2Device : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations, ILicensedSwiftClient
    {
        /// <summary>
        /// Version 2.0.0 is held as the lowest firmware version for this device class.
        /// </summary>
        internal static SwiftVersion MinimumFirmwareVer = new SwiftVersion(2,0,0);

        #region Private members
        /// <summary>
        /// Shared across instances, since the configuration support description does not depend on
        /// the connected device.
        /// </summary>
        private static readonly SwiftMemberInfo c_cfgInfo = new SwiftMemberInfo(typeof(SwiftConfigurationCommands));
        /// <summary>
        /// TR-001 Device user data size ( 60KB + 4KB = ((DVRAMSIZE-DTBASEOFUSERDATA)+1024*DEF_DATAEXTANSIONSIZE)).
        /// </summary>
        private const uint TrackerUserDataSize = 65536;
        /// <summary>
        /// TR-001Device external memory support size.
        /// </summary>
        public const uint TrackerExtMemSize = 8323072;
        /// <summary>
        /// TR-001 Device external memory start address.
        /// </summary>
        public const uint ExtMemStartAddr = 0;
        /// <summary>
        /// Represents Default TR001 Device Ethernet Port for Transmitter Commands.
        /// </summary>
        public const UInt16 DefaultCaiPort = 4004;
        /// <summary>
        /// Represents Maximum Serial Iface message size.
        /// </summary>
        public const int MaxMessageSize = 512; 
        /// <summary>
        /// Represents Maximum Tr-001 CAI message size.
        /// </summary>
        public const int MaxCaiMessageSize = 400;
        /// <summary>
        /// Device reply on request after following time. [ms]
        /// </summary>
        public const int MaxTimeOut = 3500;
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
        /// Gets information describing device support of GPS emulation.
        /// </summary>
        public override SwiftLocationEmulatorCommands SupportGpsEmulation
        {
            // GPS emulation uses the TR001-specific command set rather than the generic one.
            get { return new SwiftTr001LocationEmulatorCommands(Client); }
        }


        /// <summary>
        /// Gets information describing device support of history.
        /// </summary>
        public override SwiftHistoryCommands SupportHistory
        {
            get { return new SwiftHistoryCommands(Client); }
        }

        /// <summary>
        /// Gets information describing device support of external memory.
        /// </summary>
        public override SwiftExtMemCommandsBase SupportExternalMemory
        {
            // External memory covers addresses 0 to 8323072 bytes.
            get { return new SwiftExtMemCommands(Client, 0, TrackerExtMemSize); }
        }

        /// <summary>
        /// Creates and returns swift client instance for support current device.
        /// </summary>
        /// <param name="connection">Reference to Swift Serial Connection instance which client uses.</param>
        /// <returns>New swift client instance.</returns>
        protected override SwiftClient GetClient(SwiftSerialConnection connection)
        {
            // The serial client is the TR001 subclass, which adds the NAVIA and GSM mode-switch
            // requests.
            return new SwiftTr001SerialClient(connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Creates and returns swift client instance for support current device.
        /// </summary>
        /// <param name="connection">Reference to Swift Cai UDP Connection instance which client uses.</param>
        /// <returns>New swift client instance.</returns>
        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            // Port 0 means unspecified; the target is rebuilt on DefaultCaiPort (4004) and
            // returned through ref.
            if (connection.Target.Port == 0)
                connection = new SwiftCaiConnection(
                    connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));

            // Unlike DT500, this CAI client is limited to the 400-byte CAI message size.
            return new SwiftRoIpClient(ref connection, MaxCaiMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Creates and returns swift client instance for support current device.
        /// </summary>
        /// <param name="connection">Reference to Swift GSM Port Connection instance which client uses.</param>
        /// <returns>New swift client instance.</returns>
        protected override SwiftClient GetClient(SwiftGsmConnection connection)
        {
            // The GSM client is given only the message size, not MaxTimeOut.
            return new SwiftGsmClient(connection, MaxMessageSize);
        }

        protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            // Only the target port is defaulted; the Ralrenex endpoint keeps its address and port.
            if (connection.Target.Port == 0)
                connection = new SwiftRalrenexConnection(
                    new SwiftIpRemoteConnection(connection.Address, connection.Port), new SwiftIpRemoteConnection(connection.Target.Address,DefaultCaiPort));
            
            // No timeout is passed, so the Ralrenex client uses its own default.
            return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
}

        /// <summary>
        /// Gets all device interfaces.
        /// </summary>
        /// <returns></returns>
        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftSerialConnection), typeof(SwiftCaiConnection), typeof(SwiftGsmConnection), typeof(SwiftRalrenexConnection) };
        }
        #endregion
        #region Static methods
        /// <summary>
        /// Create Swift device instance using device information.
        /// </summary>
        /// <param name="deviceInfo">payload data for create</param>
        /// <returns>Swift device instance.</returns>
        public static SwiftDevice Create(SwiftDeviceInfo deviceInfo)
        {
            // Only firmware ID version 2 maps to this class; any other version yields an unknown
            // device that still carries the info.
            if (deviceInfo.FirmwareId.Version == 2)
            {
                return new SwiftTr001V2Device()
                {
                    DeviceInfo = deviceInfo
                };
            }
            else
            {
                return new SwiftUnknownDevice() { DeviceInfo = deviceInfo };
            }
        }
        #endregion

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            ThrowIfUnsupportedFirmware(firmware, true);
            // Checked after the firmware check, so an unsupported image is rejected even when no
            // client is connected.
            if (Client == null) throw new SwiftDeviceNotConnectedException(this);
            // Uses the client's UpdateFirmware, not UpdateFirmwareV2 as the HID and NRF devices
            // do.
            Client.UpdateFirmware(firmware, progress);
        }

        public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
        {
            // Throws the device-specific exception instead of dereferencing a null client.
            if (Client == null) throw new SwiftDeviceNotConnectedException(this);
            DeviceInfo = Client.SetDeviceInfo(encryptedServerData);
            return DeviceInfo;
        }
    }
}
