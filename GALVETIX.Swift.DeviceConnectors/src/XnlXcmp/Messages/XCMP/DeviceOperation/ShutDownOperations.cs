/*
 * Byte codes choosing between shutting down and resetting a device.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public enum ShutDownOperations : byte
  {
    ShutDown = 0x01,
    Reset = 0x02
  }
}
