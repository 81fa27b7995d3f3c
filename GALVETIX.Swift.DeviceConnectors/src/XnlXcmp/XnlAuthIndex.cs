/*
 * Byte index naming a system, an IP-capable peripheral or an option board.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
  public enum XnlAuthIndex : byte
  {
    System = 0,
    IpCapablePeripheral = 0x01,
    OptionBoard = 0x02
  }
}
