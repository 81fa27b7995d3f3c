/*
 * Byte shutdown reason codes; NotSpecified is 0, so it is also the enum's default.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    public enum ShutDownReasons : byte
    {
        NotSpecified = 0x00,
        PowerButtonPressed = 0x01,
        IgnitionInactive = 0x02,
        RemoteCommand = 0x03
    }
}
