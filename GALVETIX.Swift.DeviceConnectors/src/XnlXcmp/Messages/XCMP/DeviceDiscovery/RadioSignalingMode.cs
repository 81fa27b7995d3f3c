/*
 * Byte codes for a radio's signaling mode. Values run 0x00 to 0x06, with ConnectPlus alone at
 * 0x80.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
  public enum RadioSignalingMode : byte
  {
    Analog = 0x00,
    Digital = 0x01,
    CapacityPlus = 0x02,
    CapacityPlusVoice = 0x03,
    CapacityPlusData = 0x04,
    DynamicMixed = 0x05,
    LinkedCapacityPlus = 0x06,
    ConnectPlus = 0x80,
  }
}
