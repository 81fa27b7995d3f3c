/*
 * Flags marking a stored location entry as holding a GPS point, an event, or both.
 */
using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.ExternalMemory.Objects;
using GALVETIX.Swift.Messages.Swift.Event;

namespace GALVETIX.Swift.ExternalMemory.V4.ST002
{
    [Flags]
    public enum LocationEntryTypes : byte
    {
        // Other data
        Gps = 0x20,
        Event = 0x40,
    }
}
