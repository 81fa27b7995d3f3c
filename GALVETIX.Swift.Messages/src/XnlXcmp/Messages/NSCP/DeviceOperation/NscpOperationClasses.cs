/*
 * Codes for NSCP pin control: which pin or device part is addressed, its type, whether a request
 * queries or sets, and the audio overflow bits. Pin ids 0 to 4 are the inputs In1 to In5, and ids
 * 5 to 10 are the outputs Out1 to Out6.
 */
using System;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.DeviceOperation
{
    [Flags]
    public enum AudioPinValues : int
    {
        AdcOverflow = 0x80
        ,DacOverflow = 0x10
    };

    public enum PinControlFunctions : byte
    {
        Query = 0,
        Set = 1
    }

    public enum PinId : ushort
    {
        In1 = 0,
        In2,
        In3,
        In4,
        In5,
        Out1 = 5,
        Out2,
        Out3,
        Out4,
        Out5,
        Out6,

        AudioOverflow = 0xD0,
        DacSettings = 0xD1,
        AdcSettings = 0xD2,

        Radio = 0xE0,

        Temp = 0xF0,
        Cooler1 = 0xF1,
        Cooler2 = 0xF2,

        Error = 0xFF
    }

    public enum PinType : byte
    {
        Input = 0,
        Output = 1,

        Audio = 0xD0,

        Radio = 0xE0,

        Temp = 0xF0,
        Cooler = 0xF1,

        Error = 0xFF
    }
}
