/*
 * Byte codes for channel and zone changes at 0x01 to 0x07, and for queries from 0x80 up.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public enum ChannelZoneSelectFunctions : byte
  {
    IncrementZone = 0x01,
    DecrementZone = 0x02,
    IncrementChannel = 0x03,
    DecrementChannel = 0x04,
    SetChannelZone = 0x05,
    SetChannel = 0x06,
    SetZone = 0x07,
    QueryChannelZone = 0x80,
    QueryZoneCount = 0x81,
    QueryChannelCount = 0x82
  }
}
