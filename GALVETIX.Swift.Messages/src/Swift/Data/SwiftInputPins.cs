/*
 * Bit flags for input pin states, one bit per pin, so states combine with |. PinIgn takes bit 13,
 * which shifts the later pins. Pin5 is bit 5 (0x20), but Pin13 is bit 14 (0x4000).
 */
using System;

namespace GALVETIX.Swift.Messages.Swift.Data
{
    [Flags]
    public enum SwiftInputPins : uint
    {
        Pin12V = 0x00000001,
        Pin1 = 0x00000002,
        Pin2 = 0x00000004,
        Pin3 = 0x00000008,
        Pin4 = 0x00000010,
        Pin5 = 0x00000020,
        Pin6 = 0x00000040,
        Pin7 = 0x00000080,
        Pin8 = 0x00000100,
        Pin9 = 0x00000200,
        Pin10 = 0x00000400,
        Pin11 = 0x00000800,
        Pin12 = 0x00001000,
        PinIgn = 0x00002000,
        Pin13 = 0x00004000,
        Pin14 = 0x00008000,
        Pin15 = 0x00010000,
        Pin16 = 0x00020000
    }
}
