/*
 * Byte codes for the data function field: three data unit kinds plus session start and end.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Data
{
  public enum DataFunction : byte
  {
    SingleDataUnit = 0x01,
    PriorityDataUnit = 0x02,
    ImmediateDataUnit = 0x03,
    DataSessionStart = 0x10,
    DataSessionEnd = 0x11
  }
}
