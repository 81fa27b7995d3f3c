/*
 * Byte codes 0x02–0x0C for data transports, and since no member is 0, default(DataTransport)
 * matches none.
 */
namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    public enum DataTransport : byte
    {
        Radio = 0x02,
        BluetoothSerial = 0x03,
        SerialPort = 0x04,
        NRF = 0x05,
        RadioTMS = 0x06,
        Lan = 0x07,
        Telemetry = 0x08,
        WiFi = 0x09,
        RS232 = 0x0A,
        RS485 = 0x0B,
        TCP = 0x0C,
    }
}
