/*
 * Byte codes for device management requests. The values 0x01 and 0x02 have no member.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceManagement
{
  public enum DeviceManagementFunctions : byte
  {
    Query = 0x00,
    Start = 0x03,
    Stop = 0x04,
    Reset = 0x05,
    ObBootPinEnable = 0x06,
    ObBootPinDisable = 0x07,
    ResetMaster = 0x08
  }
}
