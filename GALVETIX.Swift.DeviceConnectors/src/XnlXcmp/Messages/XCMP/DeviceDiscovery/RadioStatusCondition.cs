/*
 * Byte codes selecting which radio status value a query asks for or a reply carries.
 */
using GALVETIX.Swift.Messages.Attributes;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
  public enum RadioStatusCondition : byte
  {
    RSSI = 0x02,
    ModelNumber = 0x07,
    SerialNumber = 0x08,
    /// <summary>
    /// Members are not in numeric order: RepeaterSerialNumber (0x0B) is listed before
    /// ElectronicSerialNumber (0x09). Check the values, not the positions, when adding one.
    /// </summary>
    RepeaterSerialNumber = 0x0B,
    ElectronicSerialNumber = 0x09,
    CurrentSignalingMode = 0x0d,
    MOTOTRBO_ID = 0x0E,
    Select5_ID = 0x16,
    RadioAlias = 0x0F, //24 bit string
    ExternalBatteryVoltage = 0x33,
    ExternalBatteryChargingCurrent = 0x34,
    ExternalBatteryChargingVoltage = 0x35,
    ACVoltage = 0x36,
    DCCurrent = 0x37,
    ModemTemperature = 0x38,
    ModemCurrent = 0x39,
    ModemVoltage = 0x3A,
    ExciterCurrentSense= 0x3B,
    ControlVoltage = 0x3C,
    PACurrent1 = 0x3D,
    PACurrent2 = 0x3E,
    PACurrent3 = 0x3F,
    PACurrent4 = 0x40,
    PATemperature = 0x41,
    OutputPower = 0x42,
    VSWR = 0x43,
    /// <summary>
    /// UserDefined1 to UserDefined6 run from 0x44 to 0x49, so number n is 0x43 plus n.
    /// </summary>
    UserDefined1 = 0x44,
    UserDefined2 = 0x45,
    UserDefined3 = 0x46,
    UserDefined4 = 0x47,
    UserDefined5 = 0x48,
    UserDefined6 = 0x49,
    DeviceUptime = 0x4D,
  }
}
