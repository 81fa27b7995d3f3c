/*
 * Byte codes marking a message as a request, a reply or a broadcast.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP
{
  public enum XcmpOperationType : byte
  {
    Request = 0x00,
    Reply = 0x08,
    Broadcast = 0x0b,
  }
}
