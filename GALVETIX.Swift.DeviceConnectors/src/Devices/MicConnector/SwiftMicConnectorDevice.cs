/*
 * Describes a device reached only over HID, whose SwiftHidClient gets a 508 message size and a 500
 * timeout, and whose firmware update checks the image before handing it to the client's
 * UpdateFirmwareV2.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.MicConnector
    {
    public class SwiftMicConnectorDevice : SwiftDevice, IFwUpdateSwiftClient
        {
        public const ushort Vid = 5824;

        public const ushort Pid = 7178;

        protected override SwiftClient GetClient(SwiftHidConnection connection) =>
            new SwiftHidClient(connection, 508, 500);

        public override Type[] GetInterfaces() => new[] { typeof(SwiftHidConnection) };

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
            {
            // If ThrowIfUnsupportedFirmware throws, UpdateFirmwareV2 is never reached.
            ThrowIfUnsupportedFirmware(firmware, true);
            Client.UpdateFirmwareV2(firmware, this, progress);
            }
        }
    }
