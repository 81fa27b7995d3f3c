/*
 * Result codes returned in XCMP replies. This enum declares no underlying type, so it is
 * int-backed, unlike the byte enums around it.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP
{
  public enum XcmpResultCode
  {
    Success = 0x0,
    Failure = 0x1,
    IncorrectMode = 0x2,
    OpcodeNotSupported = 0x3,
    InvalidParameter = 0x4,
    ReplyTooBig = 0x5,
    SecurityLocked = 0x6,
    FunctionNotAvailable = 0x7,
    RadioBusy = 0x11,
    InvalidTargetAddress = 0x12,
    LoopbackForwardedData = 0x20,
    LoopbackProcessedCommand = 0x21
  }
}
