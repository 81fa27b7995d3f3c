/*
 * Connection failure kinds; Unknown is zero, so it is the default value.
 */
namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public enum SwiftConnectionErrorCodes
    {
        Unknown,
        SharingViolation,
        DeviceNotResponding,
        AuthenticationRequired
    }
}
