/*
 * Byte codes reporting the state of a data unit or session.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Data
{
  public enum DataState : byte
  {
    DataSessionUnit = 0x02,
    DataSessionUnitSuccess = 0x03,
    DataSessionUnitFailure = 0x04,
    /// <summary>
    /// Start and end share 0x10 and 0x11 with the matching DataFunction values.
    /// </summary>
    DataSessionStart = 0x10,
    DataSessionEnd = 0x11,
    DataUnitTransmitInterruptInProgress = 0x20,
    DataUnitTransmitInterruptDenied = 0x21,
    DataUnitTransmitInterruptUnable = 0x22,
    DataUnitTransmitInterruptChannelClear = 0x23
  }
}
