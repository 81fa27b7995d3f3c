/*
 * Byte codes for a radio's region. The values 0x05 and 0x06 have no member.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
  public enum RegionTypes : byte
  {
    Unknown=0x00,
    NorthAmerica=0x01,
    LatinAmerica=0x02,
    EMEA=0x03,
    Asia=0x04,
    Japan=0x07
  }
}
