/*
 * Byte codes for the kind of device init report that a message carries.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
  public enum DeviceInitType : byte
  {
    DeviceInitStatus = 0x00,
    DeviceInitComplete = 0x01,
    DeviceUpdateStatus = 0x02
  }
  
}
