/*
 * Byte codes for the kind of address in an XCMP message, each tagged with a DeviceType attribute
 * that holds a readable label.
 */
using GALVETIX.Swift.Messages.Attributes;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP
{
  public enum XcmpAddressTypes : byte
  {
    [DeviceType("Local")]
    Local = 0,

    [DeviceType("MOTOTRBO Id")]
    MototrboId = 1,

    [DeviceType("IpV4Address")]
    IpV4Address = 2, // four bytes

    /// <summary>
    /// The values skip 3, 4, 6, 8 to 10, and 12.
    /// </summary>
    [DeviceType("MDC Id")]
    MdcId = 5, // one byte

    [DeviceType("Phone number")]
    PhoneNumber = 7, // 3 bytes

    [DeviceType("QuikCall II Id")]
    QuikCallIi = 11, // 2 bytes

    [DeviceType("Select5 Id")]
    Select5 = 13, //3 bytes

    [DeviceType("Access Code")]
    AccessCode = 14, //3 bytes
  }
}
