/*
 * Short-backed status codes: 0 for a successful power-up and 128 for a fatal error.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
  public enum XnlDeviceStatuses : short
  {
    PowerUpSuccess = 0,
    FatalError = 128
  }
}
