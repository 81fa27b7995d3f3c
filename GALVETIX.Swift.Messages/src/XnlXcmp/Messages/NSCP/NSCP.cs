/*
 * NSCP operation codes and result codes. Each reply opcode is its request with bit 15 set, as in
 * 0x0001 to 0x8001 and 0x0439 to 0x8439. PinControlBroadcast 0xB439 shares the low 12 bits (0x439)
 * with pin control.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP
{
    public enum NscpOperations : ushort
    {
        DeviceParamsRequest = 0x0001,
        DeviceParamsReply = 0x8001,
        DeviceWideParameterRequest = 0x04fb,
        DeviceWideParameterReply = 0x84fb,
        PinControlRequest = 0x0439,
        PinControlReply = 0x8439,
        PinControlBroadcast = 0xB439
    }

    public enum NscpResultCode : int
    {
        Success                 = 0,
        Ok                      = Success,
        Failure                 = 1,
        IncorrectMode           = 2,
        OpcodeNotSupported      = 3,
        InvalidParameter        = 4,
        ReplyTooBig             = 5,
        SecurityLocked          = 6,
        FunctionNotAvailable    = 7,
        RadioBusy               = 17,
        InvalidTargetAddress    = 18
    }
}
