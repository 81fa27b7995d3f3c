using System;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Enums
{
    /// <summary>
    ///     Physical Input pins for Swift
    /// </summary>
    [Flags]
    public enum SwiftInputPins
    {
        /// <summary>
        /// Each pin is one bit, so several can be combined. PinIgn sits at 0x2000 between Pin12 and
        /// Pin13, so bit position does not follow pin number. Pin16 at 0x20000 needs more than 16
        /// bits, which the default int base provides.
        /// </summary>
        Pin12V = 0x1,

        Pin1 = 0x2,

        Pin2 = 0x4,

        Pin3 = 0x8,

        Pin4 = 0x10,

        Pin5 = 0x20,

        Pin6 = 0x40,

        Pin7 = 0x80,

        Pin8 = 0x100,

        Pin9 = 0x200,

        Pin10 = 0x400,

        Pin11 = 0x800,

        Pin12 = 0x1000,

        PinIgn = 0x2000,

        Pin13 = 0x4000,

        Pin14 = 0x8000,

        Pin15 = 0x10000,

        Pin16 = 0x20000,

        // No file gives these values; the radio's event inputs (PTT, squelch, the accessory input
        // and the connection state) take the next bits after Pin16, in the order 017's base mode
        // uses them.
        EvtPtt = 0x40000,

        EvtSquelch = 0x80000,

        EvtAux = 0x100000,

        EvtConnectionState = 0x200000
    }

    /// <summary>
    ///     Physical Output pins for Swift
    /// </summary>
    [Flags]
    public enum SwiftOutputPins : uint
    {
        /// <summary>
        /// Pout10 to Pout17 occupy only the low byte, one bit each.
        /// </summary>
        Pout10 = 0x1,

        Pout11 = 0x02,

        Pout12 = 0x04,

        Pout13 = 0x08,

        Pout14 = 0x10,

        Pout15 = 0x20,

        Pout16 = 0x40,

        Pout17 = 0x80,

        // No file gives this value; the switched output takes the next bit after Pout17.
        PoutSwb = 0x100,

        // No file gives these values; the radio's switched outputs (loud speaker, transmit and the
        // accessory output) take the next bits after PoutSwb, in the order 017's base mode uses them.
        SwchSpkLoud = 0x200,

        SwchTx = 0x400,

        SwchAux = 0x800
    }

    /// <summary>
    ///     Lovely enumerator for SendDataEvent (RemouteOutputs value)
    /// </summary>
    public enum SwiftOutputs : byte
    {
        /// <summary>
        /// Plain numbers, not bits: one output per value, from 1 to 7, with no zero member.
        /// </summary>
        Pout1 = 1,
        Pout2 = 2,
        Pout3 = 3,
        Pout4 = 4,
        Pout5 = 5,
        Pout6 = 6,
        Pout7 = 7,
    }
}
