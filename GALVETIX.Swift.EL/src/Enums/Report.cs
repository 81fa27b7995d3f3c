using System;

namespace GALVETIX.Swift.EL.Enums
{
    /// <summary>
    /// Values rise from saving only to immediate transmit, 0 to 4.
    /// </summary>
    public enum TControl : byte
    {
        SaveToMemory = 0x0,
        AddToReport = 0x1,
        AddToReportAndTransmit = 0x2,
        AddToReportAndPriorityTransmit = 0x3,
        AddToReportAndImmediatelyTransmit = 0x4,

        // No file gives these values; they follow the last one, in the order the callers use them. They must stay below 8 (3 bits).
        ResetOffsetOnStart = 0x5,
        Down = 0x6,
        Verbose = 0x7
    }

    /// <summary>
    /// Starts at 1, so default(TPackAlgorithm) is 0 and names no format. In HexNChar and DecNChar,
    /// N is the character count; Hex_1Char is 10 and Dec_1Char is 18.
    /// </summary>
    public enum TPackAlgorithm
    {
        Uintvar = 1,
        Sintvar = 2,
        BeUInt32 = 3,
        BeUInt24 = 4,
        BeUInt16 = 5,
        Byte = 6,
        LeUInt32 = 7,
        LeUInt24 = 8,
        LeUInt16 = 9,
        Hex_1Char = 10,
        Hex_2Char = 11,
        Hex_3Char = 12,
        Hex_4Char = 13,
        Hex_5Char = 14,
        Hex_6Char = 15,
        Hex_7Char = 16,
        Hex_8Char = 17,
        Dec_1Char = 18,
        Dec_2Char = 19,
        Dec_3Char = 20,
        Dec_4Char = 21,
        Dec_5Char = 22,
        Dec_6Char = 23,
        Dec_7Char = 24,
        Dec_8Char = 25,

        // No file gives these values: None is the 0 that names no format, Dec_9Char follows Dec_8Char; Auto takes the next code after 27 (the PLC's bit format).
        None = 0,
        Dec_9Char = 26,
        Auto = 28
    }
}
