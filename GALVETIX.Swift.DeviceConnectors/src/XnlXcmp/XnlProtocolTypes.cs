/*
 * Byte code for which protocol a frame carries: XNL, XCMP, or Nscp at 255.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
  public enum XnlProtocolTypes : byte
  {
    Xnl = 0x00,
    Xcmp = 0x01,
    Nscp = 255
  }
}
