using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using GALVETIX.Swift.ExternalMemory.V4;
using GALVETIX.Swift.ExternalMemory.V4.GOB;
using GALVETIX.Swift.Messages.Swift.Event;
using GALVETIX.Swift.Proto.Enums;
using GALVETIX.Swift.Proto.Util.SwiftEvents;
using Xunit;
using static GALVETIX.Swift.ExternalMemory.Tests.GobDump;

namespace GALVETIX.Swift.ExternalMemory.Tests
{
    public class ExternalMemoryGobV4Tests
    {
        /// <summary>
        /// One coordinate step in degrees is 45 / 2^30. For example, 127 steps above 45 is about
        /// 45.0000053, as the report prints.
        /// </summary>
        const double X = 45.0 / (1 << 30);

        public ExternalMemoryGobV4Tests()
        {
            // Both the report and the expected strings format numbers and times with the current
            // culture. The invariant culture keeps the '.' decimal point on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // Four pages; the oldest fragment (tick 1000) sits at page 2, the ring goes on at page 3,
        // wraps to page 0 where the open fragment ends in erased flash, and page 1 is erased.
        static byte[] Ring()
        {
            var dump = new GobDump(4);
            dump.Fragment(2 * Page, 1000, 1020, SessionFragmentTypes.NotLastFragment, UnixTime,
                Entry(1000, 0x60, Gps(0x400000, 0x200000, 10, 45), new byte[] { 0x90 | 0x40, 3, 0x01 }),
                Entry(1010, (byte)SessionEntryTypes.PrivateCall, Call(100, 200, 98)),
                Entry(1020, 0x20, Gps(0x900000, 0x100000, 0, 0)));
            dump.Fragment(3 * Page, 2000, 2000, SessionFragmentTypes.LastFragment, UnixTime + 1000,
                Entry(2000, 0x20, Gps(0x400000, 0x200000, 0, 0)));
            dump.Fragment(0, 3000, uint.MaxValue, SessionFragmentTypes.NotClosedFragment, UnixTime + 2000,
                Entry(3005, 0x40, new byte[] { 0x01 }));
            return dump.Data;
        }

        static ExternalMemoryGobV4 Parse(byte[] dump)
        {
            var memory = new ExternalMemoryGobV4();
            memory.Parse(dump, null);
            return memory;
        }

        static List<string> Report(ExternalMemoryGobV4 memory)
        {
            var stream = new MemoryStream();
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                memory.TxtDump(ParseModes.EventsAndGps, new List<SwiftEventTypes>(), null, writer);
            // StreamWriter ends lines with the platform newline. Turning "\r\n" into "\n" lets the
            // lines compare the same on every platform.
            return Encoding.UTF8.GetString(stream.ToArray()).Replace("\r\n", "\n").Split('\n').ToList();
        }

        [Fact]
        public void Parse_walks_the_ring_from_the_oldest_fragment_and_GetLocationPoints_gives_its_entries()
        {
            var memory = Parse(Ring());

            var data = memory.GetData().ToList();
            // Each written fragment is followed by an empty fragment for the rest of its space, so
            // the six types alternate.
            Assert.Equal(new[] { typeof(SessionFragment), typeof(SessionEmptyFragment), typeof(SessionFragment), typeof(SessionEmptyFragment), typeof(SessionFragment), typeof(SessionEmptyFragment) },
                data.Select(f => f.GetType()));
            Assert.Equal(new uint[] { 1000, 2000, 3000 }, data.OfType<SessionFragment>().Select(f => f.Tick));
            // The empty tail of page 0 and the erased page 1 make one empty fragment up to the start.
            var lastEmpty = (SessionEmptyFragment)data.Last();
            Assert.Equal(2 * Page, lastEmpty.StartOffset + lastEmpty.Length);

            var points = memory.GetLocationPoints();
            // The call at tick 1010 is not a location point, so five entries give four points.
            Assert.Equal(new uint[] { 1000, 1020, 2000, 3005 }, points.Cast<ILocationTickEntry>().Select(p => p.Tick));
            // An entry's time is its fragment's time plus the tick difference in seconds. Tick
            // 3005 in the fragment of tick 3000 at Time + 2000 s gives Time + 2005 s.
            Assert.Equal(new DateTime?[] { Time, Time.AddSeconds(20), Time.AddSeconds(1000), Time.AddSeconds(2005) }, points.Select(p => p.DateTimeInfo));

            var first = points[0];
            Assert.Equal(45 + 127 * X, first.Location.Latitude, 9);
            Assert.Equal(45 + 254 * X, first.Location.Longitude, 9);
            // Speed 10 comes back as 18.52 (times 1.852) and direction 45 as 90 (times 2).
            Assert.Equal(18.52, first.Location.SpeedHor.Value, 9);
            Assert.Equal((ushort)90, first.Location.Direction);
            Assert.Equal(new[] { SwiftEventType.InputPinState, SwiftEventType.GpsIsLost }, first.ListEvents.Select(e => e.Event).ToArray());
            Assert.Equal(3u, (uint)((SwiftInputPinStateEvent)first.ListEvents[0]).InputPinState);

            Assert.Equal(-(0x1000007F * X), points[1].Location.Latitude, 9);
            Assert.Equal((ushort)0, points[1].Location.Direction);
            // An entry without a position block still counts as a location point, with a null
            // Location.
            Assert.Null(points[3].Location);
        }

        [Fact]
        public void TxtDump_writes_the_statistics_then_every_fragment()
        {
            var lines = Report(Parse(Ring()));

            Assert.Equal(new[]
            {
                "Empty Pages: \t 1",
                "Fragments:\t\t 6",
                "\tInvalid: \t 0",
                "\tEmpty:\t\t 3",
                "",
                "Entries:\t\t 5",
                "\tInvalid: \t 0",
                "\tAudio:\t\t 1 : 00:00:00.3200000",
                "\tLocation: \t 3",
                "\t\tEvent: \t InputPinState = 1",
                "\t\tEvent: \t GpsIsLost = 2",
                "",
            }, lines.Take(12));
            // Page is 0x10000 bytes, so the fragment at 2 * Page prints as 0x00020000 and tick
            // 1000 prints as 0x000003e8.
            Assert.Equal("Fragment [0x00020000], Length: 143 B, Type: NotLastFragment, Tick: 0x000003e8, Time: " + Time + " {", lines[12]);
            Assert.Contains("\t[00020024,   104] Tick: 0x000003f2, Call Source: 200 Target: 100, AMBE Length: 98 B [2/00:00:00.3200000]", lines);
            Assert.Contains("Fragment [0x000200A1 - 0x00030000], Warning, Unexpected empty block. {", lines);
            // The open fragment's length was never written, so it prints as -1.
            Assert.Contains("Fragment [0x00000000], Length: -1 B, Type: NotClosedFragment, Tick: 0x00000bb8, Time: " + Time.AddSeconds(2000) + " {", lines);
        }
        // Page 0: a header whose CRC fails (time unknown), an entry older than the one before it
        // and an entry of unknown type. Page 1: a header whose length does not fit in a page.
        [Fact]
        public void Faults_in_fragments_are_kept_and_marked()
        {
            var dump = new GobDump(2);
            var entries = new[]
            {
                Entry(100, 0x20, Gps(0x400000, 0x200000, 0, 0)),
                Entry(90, 0x20, Gps(0x400000, 0x200000, 0, 0)),
                Entry(110, 0x11, new byte[5]),
            }.SelectMany(e => e).ToArray();
            dump.Fragment(0, 100, 110, entries.Length, SessionFragmentTypes.NotLastFragment, UnixTime, false, entries);
            // A length of 2 * Page cannot fit in one page. It is reported as 131072.
            dump.Fragment(Page, 200, 200, 2 * Page, SessionFragmentTypes.LastFragment, UnixTime, true, new byte[0]);

            var memory = Parse(dump.Data);

            var data = memory.GetData().ToList();
            var fragment = Assert.IsType<SessionFragment>(data[0]);
            // The header CRC failed, so the fragment time is unknown and no entry gets a time
            // either.
            Assert.Null(fragment.DateTimeInfo);
            Assert.All(fragment.Entries, e => Assert.Null(e.DateTimeInfo));
            // Tick 90 after tick 100 keeps its data but carries the invalid-tick mark.
            Assert.Equal(", Error: invalid tick", fragment.Entries[1].ErrorMessage);
            Assert.Equal("Unknown entry type 0x11", Assert.IsType<ErrorEntry>(fragment.Entries[2]).ErrorMessage);
            Assert.IsType<SessionEmptyFragment>(data[1]);
            Assert.Equal("Invalid fragment length 131072", Assert.IsType<SessionErrorFragment>(data[2]).Message);
            Assert.Equal(3, data.Count);

            var lines = Report(memory);
            // One invalid item is counted under fragments and one under entries.
            Assert.Equal(new[] { "\tInvalid: \t 1", "\tInvalid: \t 1" }, lines.Where(l => l.StartsWith("\tInvalid")));
            Assert.Contains("\t[00000020,     7] Tick: 0x0000005a, Latitude: 45.0000053, Longitude: 45.0000106, Direction: 0, Speed: 0.0 , Error: invalid tick", lines);
        }

        // An open fragment (length never written) whose call fills page 0 to its last byte; page 1
        // holds the next fragment.
        [Fact]
        public void An_open_fragment_that_fills_its_page_ends_at_the_page_boundary()
        {
            var dump = new GobDump(2);
            // 18 + 7 + 6 bytes plus the audio make exactly one page, so the fragment ends at Page
            // and the next header begins on page 1.
            var end = dump.Fragment(0, 1000, uint.MaxValue, SessionFragmentTypes.NotClosedFragment, UnixTime,
                Entry(1000, (byte)SessionEntryTypes.PrivateCall, Call(100, 200, Page - 18 - 7 - 6)));
            Assert.Equal(Page, end);
            dump.Fragment(Page, 2000, 2000, SessionFragmentTypes.LastFragment, UnixTime + 1000,
                Entry(2000, 0x20, Gps(0x400000, 0x200000, 0, 0)));

            var data = Parse(dump.Data).GetData().ToList();

            var open = Assert.IsType<SessionFragment>(data[0]);
            // The open fragment stops at the page boundary instead of reading page 1's header as
            // an entry.
            Assert.IsType<AudioCallEntry>(Assert.Single(open.Entries));
            Assert.Equal(2000u, Assert.IsType<SessionFragment>(data[1]).Tick);
        }

        [Fact]
        public void An_empty_or_truncated_dump_gives_the_error_of_the_read_past_its_end()
        {
            // Empty: the one fragment read is an error fragment holding the exception.
            var empty = Assert.IsType<SessionErrorFragment>(Assert.Single(Parse(new byte[0]).GetData()));
            // The read error is kept in the fragment rather than thrown.
            Assert.IsType<IndexOutOfRangeException>(empty.Error);

            // Cut inside the audio of the oldest fragment: the call is marked, the next entry
            // fails and the fragment becomes an error fragment; the rest of the ring is read.
            var cut = Parse(Ring().Take(2 * Page + 60).ToArray()).GetData().ToList();
            var error = Assert.IsType<SessionErrorFragment>(cut[0]);
            // The error fragment starts where the cut fragment starts, at 2 * Page.
            Assert.Equal(2 * Page, error.StartOffset);
            Assert.IsType<IndexOutOfRangeException>(error.Error);
            // Page 3 is missing from the cut dump, so the ring goes on at page 0 with tick 3000.
            Assert.Equal(3000u, Assert.IsType<SessionFragment>(cut[1]).Tick);

            // Cut inside a page header: the search for the oldest fragment reads past the end.
            Assert.Throws<IndexOutOfRangeException>(() => Parse(Ring().Take(2 * Page + 10).ToArray()));
        }
    }
}
