/*
 * Byte emergency states; SystemDenial is 0x0d as in CallControlStates, but CallInBusyQueue is
 * 0x0c, not BusyQueued's 0x0b.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public enum EmergencyStatus : byte
    {
        Exited = 0x00,
        Alarm = 0x01,
        Call = 0x02,
        DecodedAlarm = 0x03,
        DecodedCall = 0x04,
        AlarmEntryAck = 0x09,
        AlarmEntryNotAck = 0x0a,
        CallInBusyQueue = 0x0c,
        SystemDenial = 0x0d
    }
}
