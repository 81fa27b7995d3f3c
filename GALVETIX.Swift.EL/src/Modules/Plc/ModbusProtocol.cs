/*
 * Modbus function codes and data kinds as byte values.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    [Flags]
    public enum ModbusFunctionCode : byte
    {
        ReadCoils = 0x01,
        ReadDiscreteInputs = 0x02,
        ReadHoldingRegisters = 0x03,
        ReadInputRegisters = 0x04,
        WriteSingleCoil = 0x05,
        WriteSingleRegister = 0x06,
        WriteMultipleCoils = 0x0F,
        WriteMultipleRegisters = 0x10,
        EncapsulatedInterfaceTransport = 0x2B,
        /// <summary>
        /// Under Modbus, an exception reply sets the high bit of the function code; with [Flags],
        /// ReadHoldingRegisters | Error gives 0x03 | 0x80 = 0x83.
        /// </summary>
        Error = 0x80
    }

    /// <summary>
    /// Each data kind equals its read function code: Coil 1 with ReadCoils, DiscreteInput 2,
    /// HoldingRegister 3 and InputRegister 4.
    /// </summary>
    public enum ModbusDataTypes : byte
    {
        Coil = 0x1,
        DiscreteInput = 0x2,
        InputRegister = 0x4,
        HoldingRegister = 0x3
    }
}
