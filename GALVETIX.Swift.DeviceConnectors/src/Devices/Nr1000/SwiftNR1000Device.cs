/*
 * Describes a device reachable over HID or Modbus TCP. Both transports get a client built from the
 * same MaxMessageSize of 1028 and Timeout of 1500, so they share one message size and timeout.
 * Device info, configuration commands and firmware updates all go through the current Client, so
 * each of them needs Client to be set first.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Modbus;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Nr1000
    {
    public class SwiftNR1000Device : SwiftDevice, IFwUpdateSwiftClient
        {
        public const ushort Vid = 5824;

        public const ushort Pid = 7183;

        public const int MaxMessageSize = 1028;

        public const int Timeout = 1500;

        /// <summary>
        /// Advertises configuration support by the commands type, while GetConfigurationCommands
        /// supplies the actual instance.
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration => new SwiftMemberInfo(typeof(SwiftConfigurationCommands));

        public override SwiftConfigurationCommands GetConfigurationCommands()
            {
            // Without a client there is nothing to send commands through, so this throws instead
            // of building commands over null.
            if (Client == null)
                {
                throw new Exceptions.SwiftDeviceNotConnectedException(this);
                }

            return new SwiftConfigurationCommands(Client);
            }

        protected override SwiftClient GetClient(SwiftHidConnection connection) =>
            new SwiftHidClient(connection, MaxMessageSize, Timeout);

        /// <summary>
        /// The Modbus TCP connection is passed by ref, so the client constructor can replace the
        /// caller's connection object.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftModbusTcpConnection connection) =>
            new SwiftModbusTcpClient(ref connection, MaxMessageSize, Timeout);

        public override Type[] GetInterfaces() => new [] { typeof(SwiftHidConnection), typeof(SwiftModbusTcpConnection) };

        public override void GetDeviceInfo()
            {
            DeviceInfo = Client.GetDeviceInfo();
            }

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
            {
            ThrowIfUnsupportedFirmware(firmware, true);

            Client.UpdateFirmwareV2(firmware, this, progress);
            }
        }
    }
