using System;
using GALVETIX.Swift.Backbone;


namespace GALVETIX.Swift.ExternalMemory.V4.MGD
{
    // Session consists fragments.
    // Each fragment fully fit into one memory sector, has own tick and date. Session time is sum of fragment time and time in fragment

    public enum SessionFragmentTypes : byte
    {
        NotLastFragment = 0x01,
        NotClosedFragment = 0x03,
        LastFragment = 0x00
    }

    /// <summary>
    /// GroupCall (0x06) contains the PrivateCall bit, so HasFlag(PrivateCall) is also true for
    /// group calls.
    /// </summary>
    [Flags]
    public enum SessionEntryTypes : byte
    {
        // Audio calls (2 bits)
        PrivateCall = 0x04,
        GroupCall = 0x06,
        PrivateCall1 = PrivateCall | 0x80,
        GroupCall1 = GroupCall | 0x80,

        // Other data
        Gps = 0x20,
        Event = 0x40,
        GpsAndEvent = Gps | Event
    }
}
