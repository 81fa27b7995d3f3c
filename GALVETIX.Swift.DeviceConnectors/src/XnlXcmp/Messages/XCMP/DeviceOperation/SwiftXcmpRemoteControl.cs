/*
 * Byte enums for remote control: the feature to run, the operation, the response status and the
 * reported feature status.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public enum RemoteControlFeatures : byte
  {
    Check = 0x00,
    Disable = 0x01,
    Enable = 0x02,
    Monitor = 0x03,
    RadioDekey = 0x04,
    CancelQueuedMonitor = 0x05,
  }

  public enum RemoteControlOperations : byte
  {
    ExecuteFeature = 0x01,
    QueryStatus = 0x80
  }

  public enum RemoteControlResponceStatus : byte
  {
    SuccessfulResponse = 0x10,
    UnsucessfulResponse = 0x11,
    ReceivedSuccessfulRequest = 0x20,
    ReceivedUnsuccessfulRequest = 0x21,
    CallInBusyQueue = 0x22,
    SystemDenial = 0x23
  }

  /// <summary>
  /// These values differ from RemoteControlFeatures: Disable is 0x00 here but 0x01 there, so do not
  /// cast between the two.
  /// </summary>
  public enum RemoteControlStatus : byte
  {
    Disable = 0x00,
    Enable = 0x01,
    Invalid = 0xFF
  }
}
