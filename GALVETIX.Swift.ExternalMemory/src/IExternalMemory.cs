/*
 * Defines the shared vocabulary for reading device memory dumps. It lists the supported memory
 * layouts and a flag set that selects which kinds of data a parse keeps. It also declares entry
 * interfaces: session entries carry a tick and an optional time, and location entries carry a
 * point and its events, with the tick variant adding a tick.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.ExternalMemory.Objects;
using GALVETIX.Swift.Proto.Util;


namespace GALVETIX.Swift.ExternalMemory
{
    public enum ExtMemTypes
    {
        SwiftObV1,
        SwiftObV2,
        SwiftObV2Phy,
        SwiftGobV2,
        SwiftGobV2Phy,
        SwiftGobV4,
        SwiftGobV4Phy,
        SwiftSt002V4,
        SwiftA200V4,
        SwiftPlc1000
    };

    [Flags]
    public enum ParseModes : byte
    {
        None = 0,       // No data
        Events = 1,     // SwiftEvents (SwiftEvent.EventType != 0)
        Gps = 2,        // GPS points, Empty Events (SwiftEvent.EventType == 0)
        /// <summary>
        /// Events and Gps are separate bits, so their sum equals their bitwise OR, 3.
        /// </summary>
        EventsAndGps = Events + Gps,
        /// <summary>
        /// Audio uses the next free bit, so it combines with the other flags without overlap.
        /// </summary>
        Audio = 4,    // Audio calls
    }



    public interface ISessionEntry
    {
        UInt32 Tick { get; }
        DateTime? DateTimeInfo { get; }
    }

    public interface ILocationEntry
    {
        DateTime? DateTimeInfo { get; }
        LocationPoint Location { get; }
        List<SwiftEvent> ListEvents { get; }
    }

    public interface ILocationTickEntry : ILocationEntry
    {
        UInt32 Tick { get; }
    }
}
