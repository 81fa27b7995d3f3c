/*
 * Defines the AMBE audio variant of the ST002 transfer device and the abstract base shared by the
 * ST002 tracker and transfer devices. A factory picks the concrete AMBE class from the firmware id
 * in the device info. That class then builds a client for each connection type, and over XNL TCP
 * the client is the SwiftSt002TransferClient from which audio objects are made. The base class
 * hands firmware updates to the client's UpdateFirmwareV2, and before that rejects images below
 * the minimum version for the device type they name.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer
{
    /// <summary>
    /// ST002
    /// </summary>
    [XmlInclude(typeof(Swift7AmbeTransferDeviceV060001))]
    public class Swift7AmbeTransferDevice : SwiftSt002BaseDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
    {
        /// <summary>
        /// Max message size
        /// </summary>
        public const int MaxMessageSize = 503;

        /// <summary>
        /// Device request timeout
        /// </summary>
        public const int MaxTimeOut = 200;

        /// <summary>
        /// Ctor
        /// </summary>
        public Swift7AmbeTransferDevice()
        {
        }

        /// <summary>
        /// Supported audio type
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // Only the XNL TCP path produces a SwiftSt002TransferClient, so an NRF client or
                // no client yields null. A new AmbeSt002Audio wrapper is built on every read and
                // is not cached.
                if (Client is SwiftSt002TransferClient client)
                    return new AmbeSt002Audio(client);
                return null;
            }
        }

        protected override SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
        {
            // Both limits come from this class's constants: messages of up to 503 bytes, and a
            // TimeOut of 200, which the transfer client treats as milliseconds when it waits for
            // replies.
            return new SwiftSt002TransferClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Gets the type of possible connections
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[]
            {
                typeof(SwiftNrfConnection),
                typeof(SwiftXnlTcpConnection)
            };
        }

        /// <summary>
        /// Supported configuration
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration
        {
            get { return new SwiftMemberInfo(typeof(SwiftConfigurationCommands)); }
        }

        /// <summary>
        /// Get configuration commands
        /// </summary>
        /// <returns>A set of configuration commands</returns>
        /// <exception cref="SwiftDeviceNotConnectedException"><see cref="SwiftDevice.Client"/> is null</exception>
        public override SwiftConfigurationCommands GetConfigurationCommands()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            // A new command set is built on each call, bound to whichever client is connected now.
            return new SwiftConfigurationCommands(Client);
        }

        public static SwiftDevice CreateTransfer(SwiftDeviceInfo deviceInfo)
        {
            // Version 3 maps to this class and 6 to the variant that reports no configuration
            // support. Any other value gives SwiftUnknownDevice, so callers never get null.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    return new Swift7AmbeTransferDevice {DeviceInfo = deviceInfo};
                case 6:
                    return new Swift7AmbeTransferDeviceV060001 {DeviceInfo = deviceInfo};
                default:
                    return new SwiftUnknownDevice {DeviceInfo = deviceInfo};
            }
        }
    }
}

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read a SwiftSt002BaseDevice reference as any of
    /// these six concrete types.
    /// </summary>
    [XmlInclude(typeof(Tracker.Swift7TrackerDevice))]
    [XmlInclude(typeof(Tracker.V2.SwiftSt002V2TrackerDevice))]
    [XmlInclude(typeof(Transfer.Swift7TransferDevice))]
    [XmlInclude(typeof(Transfer.V2.SwiftSt002V2TransferDevice))]
    [XmlInclude(typeof(Transfer.Swift7AmbeTransferDevice))]
    [XmlInclude(typeof(Transfer.V2.SwiftSt002V2AmbeTransferDevice))]
    public abstract class SwiftSt002BaseDevice : SwiftDevice
    {
        public override void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            ThrowIfUnsupportedFirmware(firmware, true);
            // With an ST002 TCP client, this call puts the option board into boot mode, runs the
            // update and waits 2 s. It then leaves boot mode and reboots the radio, and those last
            // two steps still run if the update throws.
            Client.UpdateFirmwareV2(firmware, this, progress);
        }

        protected sealed override CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
        {
            SwiftDeviceID deviceId = firmware.DeviceInformation.DeviceUid;
            // Example: a Swift7Tracker image at 4.0.2 gives VersionTooLow, and so does a
            // Swift7Transfer image at 3.0.7. A transfer image at 3.0.8, or an image for any device
            // id not listed, goes on to the base check.
            switch (deviceId)
            {
                case SwiftDeviceID.Swift7Tracker:
                    if (firmware.DeviceInformation.FirmwareId < Tracker.Swift7TrackerDeviceV040003.V040003)
                        return CompatibilityOfFirmware.VersionTooLow;
                    break;

                case SwiftDeviceID.Swift7Transfer:
                case SwiftDeviceID.Swift7AmbeTransfer:
                case SwiftDeviceID.SwiftAudioTransfer:
                case SwiftDeviceID.SwiftAmbeAudioTransfer:
                    if (firmware.DeviceInformation.FirmwareId < Transfer.Swift7TransferDeviceV030008.MinimumFirmwareVer)
                        return CompatibilityOfFirmware.VersionTooLow;
                    break;
            }
            return base.CheckFirmwareInternal(firmware, includeCompatible);
        }
    }
}
