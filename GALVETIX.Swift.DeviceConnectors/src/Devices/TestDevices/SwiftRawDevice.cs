/*
 * Models a raw test device reachable over TCP, UDP or Modbus TCP, each through a client with fixed
 * size and timeout. Once connected, it offers location emulation, configuration commands, a
 * device-info refresh and firmware updates, all built on the current client.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.LocationEmulator;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Modbus;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;


namespace GALVETIX.Swift.DeviceConnectors.Devices.TestDevices
{
    /// <summary>
    /// Raw device implementation.
    /// </summary>
    public class SwiftRawDevice : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="SwiftRawDevice"/> class.</summary>
        public SwiftRawDevice()
        {
            // Starts with the same fixed identity as the EL raw device; GetDeviceInfo replaces it
            // with what the device reports.
            DeviceInfo = new SwiftDeviceInfo { DeviceUid = unchecked((SwiftDeviceID)Int32.MinValue), SerialNumber = new Byte[0] };
        }
        #endregion
        #region Overriden members

        protected override SwiftClient GetClient(SwiftTcpConnection connection)
        {
            return new SwiftTcpRawClient(connection, 256, 200);
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            return new SwiftUdpRawClient(ref connection, 256, 200);
        }

        protected override SwiftClient GetClient(ref SwiftModbusTcpConnection connection)
        {
            // Modbus TCP gets larger messages and a longer timeout (1024, 1000) than the raw TCP
            // and UDP clients (256, 200).
            return new SwiftModbusTcpClient(ref connection, 1024, 1000);
        }

        public override Type[] GetInterfaces()
        {
            return new Type[] { typeof(SwiftIpRemoteConnection), typeof(SwiftTcpConnection), typeof(SwiftModbusTcpConnection) };
        }
        
        public override SwiftLocationEmulatorCommands SupportGpsEmulation
        {
            // A new command object is built on each access around whatever Client is at that
            // moment.
            get { return new SwiftLocationEmulatorCommands(Client); }
        }

        public override void GetDeviceInfo()
        {
            // Overwrites the constructor's identity with the info the client fetches from the
            // device.
            DeviceInfo = Client.GetDeviceInfo();
        }

        public override SwiftMemberInfo SupportConfiguration
        {
            // Builds a new member info on each access, where the other devices keep one in a
            // static field.
            get { return new SwiftMemberInfo(typeof(SwiftConfigurationCommands)); }
        }

        public override SwiftConfigurationCommands GetConfigurationCommands()
        {
            // Configuration commands need a connected client.
            if (Client == null) throw new SwiftDeviceNotConnectedException(this);
            return new SwiftConfigurationCommands(Client);
        }

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            // The firmware is checked first, and only then is the update handed to the client with
            // this device and the progress sink.
            ThrowIfUnsupportedFirmware(firmware, true);
            Client.UpdateFirmwareV2(firmware, this, progress);
        }
        #endregion
    }
}
