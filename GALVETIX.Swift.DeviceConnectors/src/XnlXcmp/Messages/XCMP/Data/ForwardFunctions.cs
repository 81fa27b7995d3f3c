/*
 * Byte code for the direction of forwarded data, either to or from the device.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Data
{
  public enum ForwardFunctions : byte
  {
    TargetedToDevice = 0x00,
    SendFromDevice = 0x01
  }

}
