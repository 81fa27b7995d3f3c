/*
 * Byte codes for a device's state, contiguous from Default at 0x00 to PasswordLock at 0x07.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceManagement
{
  public enum DeviceStates : byte
  {
    Default = 0x00,
    NoDetect = 0x01,
    Enabled = 0x02,
    Disabled = 0x03,
    Program = 0x04,
    Reset = 0x05,
    BootMode = 0x06,
    PasswordLock = 0x07
  }
}
