/*
 * Byte codes for XNL device types, contiguous from 0 to 11. OptionBoard (7) is the type the RNDIS
 * client registers as.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
  public enum XnlDeviceTypes : byte
  {
    UnknownDevice = 0,
    RfTransceiver = 1,
    ControlHead = 2,
    SirenPa = 3,
    Vrs = 4,
    TrcConsolette = 5,
    VehicularAdapter = 6,
    OptionBoard = 7,
    AutoTestSystem = 8,
    ExternalMic = 9,
    IpPeripheral = 10,
    NonIpPeripheral = 11
  }
}
