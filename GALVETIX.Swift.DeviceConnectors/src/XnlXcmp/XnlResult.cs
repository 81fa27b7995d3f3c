/*
 * Byte result of an XNL exchange. Here 0x00 means failure, the opposite of XcmpResultCode, where 0
 * is success.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
  public enum XnlResult : byte
  {
    XnlFailure = 0x00,
    XnlSuccess = 0x01
  }
}
