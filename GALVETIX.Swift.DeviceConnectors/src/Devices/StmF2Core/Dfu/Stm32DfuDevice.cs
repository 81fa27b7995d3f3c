/*
 * Represents a device seen in DFU mode. It connects over HID through Stm32DfuClient, takes its
 * device info from that client, and updates firmware by giving the client to a new Stm32DfuUpdater
 * each time. Compatibility is judged against the application record nested in
 * DeviceInfo.AdditionalInfo, so GetDeviceInfo must run before a check can return more than
 * Unknown.
 */
using System;
using System.Linq;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    public class Stm32DfuDevice : SwiftDevice, IFwUpdateSwiftClient
        {
        public override IFwUpdateSwiftClient SupportFirmwareUpdate => this;

        public override Type[] GetInterfaces() => new[] { typeof(SwiftHidConnection) };

        protected override SwiftClient GetClient(SwiftHidConnection connection) =>
            new Stm32DfuClient(connection);

        public override void GetDeviceInfo()
            {
            DeviceInfo = Client.GetDeviceInfo();
            }

        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
            {
            ThrowIfUnsupportedFirmware(firmware, false);
            // The cast holds because GetClient here builds a Stm32DfuClient for HID, the only
            // listed interface.
            var updater = new Stm32DfuUpdater((Stm32DfuClient) Client);
            updater.UpdateFirmware(firmware, progress);
            }

        protected override CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
            {
            // A null AdditionalInfo, or one with no SwiftDeviceInfo entry, yields Unknown instead
            // of a verdict.
            var deviceInfo = (SwiftDeviceInfo)DeviceInfo.AdditionalInfo?.FirstOrDefault(i => i is SwiftDeviceInfo);
            if (deviceInfo == null)
                {
                return CompatibilityOfFirmware.Unknown;
                }

            // Any firmware is accepted when the installed application's id is Unknown; a
            // recognised device id accepts only firmware built for that same id.
            return deviceInfo.DeviceUid != SwiftDeviceID.Unknown && deviceInfo.DeviceUid != firmware.DeviceInformation.DeviceUid
                                ? CompatibilityOfFirmware.IncompatibleDeviceId
                                : CompatibilityOfFirmware.Compatible;
            }
        }
    }
