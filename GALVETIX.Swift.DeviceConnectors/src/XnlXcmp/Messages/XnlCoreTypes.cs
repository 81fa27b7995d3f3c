/*
 * Byte codes for the core type of an XNL device. The values 0x01, 0x03, 0x07 and 0x08 have no
 * member.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages
{
  public enum XnlCoreTypes : byte
  {
    Unknown = 0x00,
    CommonOld = 0x02,
    StationCore = 0x04,
    StationEnchanced = 0x05,
    StationSl = 0x06,
    RepeaterMototrbo = 0x09,
    RepeaterMtr = 0x0A,
    RepeaterNgr = 0x0B,
    RepeaterSlr = 0x0C
  }
}
