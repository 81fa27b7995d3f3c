/*
 * Narrows the Stm32DfuDevice firmware check for each product. Each subclass decides from the
 * image's device id alone and, because it does not call the base check, ignores the application id
 * read from the device. SwiftDt200DfuDevice accepts only Atr007 images, SwiftA200DfuDevice the
 * five listed HMI ids and SwiftA100DfuDevice the three listed POS ids; anything else is
 * IncompatibleDeviceId.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.Dfu
    {
    public class SwiftDt200DfuDevice : Stm32DfuDevice
        {
        /// <summary>
        /// Unknown is never returned here, so a verdict is given even before GetDeviceInfo has run.
        /// </summary>
        protected override CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
            {
            return firmware.DeviceInformation.DeviceUid != SwiftDeviceID.Atr007
                                ? CompatibilityOfFirmware.IncompatibleDeviceId
                                : CompatibilityOfFirmware.Compatible;
            }
        }

    public class SwiftA200DfuDevice : Stm32DfuDevice
        {
        protected override CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
            {
            switch (firmware.DeviceInformation.DeviceUid)
                {
                case SwiftDeviceID.Swift200Hmi:
                case SwiftDeviceID.Swift220Hmi:
                case SwiftDeviceID.Swift230Hmi:
                case SwiftDeviceID.Swift260Hmi:
                case SwiftDeviceID.Swift280Hmi:
                    return CompatibilityOfFirmware.Compatible;

                default:
                    return CompatibilityOfFirmware.IncompatibleDeviceId;
                }
            }
        }

    public class SwiftA100DfuDevice : Stm32DfuDevice
        {
        protected override CompatibilityOfFirmware CheckFirmwareInternal(SwiftFirmware firmware, bool includeCompatible)
            {
            switch (firmware.DeviceInformation.DeviceUid)
                {
                case SwiftDeviceID.PosA100Main:
                case SwiftDeviceID.PosA100Panel:
                case SwiftDeviceID.PosA110Panel:
                    return CompatibilityOfFirmware.Compatible;

                default:
                    return CompatibilityOfFirmware.IncompatibleDeviceId;
                }
            }
        }
    }
