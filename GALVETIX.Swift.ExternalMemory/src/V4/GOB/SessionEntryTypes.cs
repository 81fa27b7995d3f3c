using System;

namespace GALVETIX.Swift.ExternalMemory.V4.GOB
{
    /// <summary>
    /// The shift form gives the same values, 0x04, 0x84 and 0x86.
    /// </summary>
    [Flags]
    public enum SessionEntryTypes : byte
    {
        // Audio calls (2 bits)
        PrivateCall   = 1 << 2,
        GroupCall     = 0x06,
        PrivateCall1  = PrivateCall | 1 << 7,
        GroupCall1    = GroupCall   | 1 << 7,

        // Other data
        Gps = 0x20,
        Event = 0x40,
        GpsAndEvent = Gps + Event,

        /// <summary>
        /// Stored messages sent and received, alone or with a GPS point.
        /// </summary>
        MessageTx = 0x08,
        MessageRx = 0x10,
        MessageTxGps = MessageTx | Gps,
        MessageRxGps = MessageRx | Gps
    }
}
