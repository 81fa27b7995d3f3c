/*
 * Bit flags for output pins: Pout10 to Pout15 use bits 0 to 5 and PoutSwb uses bit 6.
 */
using System;

namespace GALVETIX.Swift.Messages.Swift.Data
{
    [Flags]
    public enum SwiftOutputPins : uint
    {
        Pout10 = 0x00000001,
        Pout11 = 0x00000002,
        Pout12 = 0x00000004,
        Pout13 = 0x00000008,
        Pout14 = 0x00000010,
        Pout15 = 0x00000020,
        PoutSwb = 0x00000040
    }
}
