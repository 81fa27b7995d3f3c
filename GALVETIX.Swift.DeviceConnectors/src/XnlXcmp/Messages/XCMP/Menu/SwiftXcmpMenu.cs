/*
 * Enums for menu messages: a two-byte list identifier and a one-byte display mode.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Menu
{
  public enum ListIDs : ushort
  {
    UCLList = 0x0001,
    ScanList = 0x0002,
    ZoneList = 0x0003,
    MissedCallList = 0x0004,
    MessageInboxList = 0x0005
  }

  public enum MenuDisplayModes : byte
  {
    Menu = 0x00,
    Items = 0x01,
    List = 0x02
  };
}
