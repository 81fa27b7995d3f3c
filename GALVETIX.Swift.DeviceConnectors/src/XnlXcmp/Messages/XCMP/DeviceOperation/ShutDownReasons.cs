/*
 * Byte codes for why a shutdown happened, with 0x00 when no reason is given.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public enum ShutDownReasons : byte
  {
    NotSpecified = 0x00,
    PowerButtonPressed = 0x01,
    IgnitionInactive = 0x02,
    RemoteCommand = 0x03
  }
}
