/*
 * Call-type codes as byte values for V1 audio stream frames; the codes are sparse, so casting
 * other bytes yields unnamed values.
 */
namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public enum CallTypes : byte
    {
        CallAlert = 0x02,

        EnhancedPrivateCall = 0x04,

        GroupCall = 0x06,

        BroadcastCall = 0x0B,

        IndividualStatusCall = 0x0C,

        GroupStatusCall = 0x0D,

        GroupOvcmCall = 0x0E,

        PrivateOvcmCall = 0x0F,

        BroadcastOvcmCall = 0x10,

        RemoteMonitor = 0x44
    }
}
