/*
 * Byte enums for showing text on a radio display: the screen class, the text encoding, the
 * function and the screen region.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public enum DisplayTextClasses : byte
  {
    HomeScreen = 0x01,
    GroupCall = 0x02,
    Menu = 0x03,
    Momentary = 0x04
  }

  public enum DisplayTextEncodes : byte
  {
    ISO = 0x00,
    UCS2 = 0x01
  }

  public enum DisplayTextFunctions : byte
  {
    Update = 0x00,
    /// <summary>
    /// No function member has the value 0x01.
    /// </summary>
    Close = 0x02
  }

  public enum DisplayTextRegions : byte
  {
    Overlay = 0x00,
    Primary = 0x01,
    Secondary = 0x02
  }
}
