/*
 * Supplies escape sequences that can be embedded in display text.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public static class DisplayTextEscapeCodes
  {
    public static string Bold { get { return "\u001B[01m"; } }
  }
}
