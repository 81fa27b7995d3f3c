/*
 * Byte codes naming the protocol of a data payload, with None taking the top byte value 0xFF.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Data
{
  public enum DataProtocol : byte
  {
    Gps = 0x00,
    Tms = 0x20,
    Tlm = 0x30,
    Raw = 0x50,
    HidInput = 0x52,
    Pv4 = 0x53,
    DmrCsbk = 0x70,
    DmrData = 0x80,
    Bluetooth = 0x91,
    None = 0xFF,
  }
}
