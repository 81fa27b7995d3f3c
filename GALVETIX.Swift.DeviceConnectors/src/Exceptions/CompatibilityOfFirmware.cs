/*
 * Outcomes of checking firmware against a device; the default value 0 is Unknown.
 */
namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public enum CompatibilityOfFirmware
    {
        Unknown,
        UnknownDevice,
        IncompatibleDeviceId,
        IncompatibleDeviceGroup,
        VersionTooLow,
        Compatible
    }
}
