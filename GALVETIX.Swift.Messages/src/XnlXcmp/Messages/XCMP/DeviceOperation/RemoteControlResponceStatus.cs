/*
 * Byte status codes grouped by high nibble: 0x1x for responses, 0x2x for received requests,
 * including busy-queue and denial.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    public enum RemoteControlResponceStatus : byte
    {
        SuccessfulResponse = 0x10,
        UnsucessfulResponse = 0x11,
        ReceivedSuccessfulRequest = 0x20,
        ReceivedUnsuccessfulRequest = 0x21,
        CallInBusyQueue = 0x22,
        SystemDenial = 0x23
    }
}
