using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.ExternalMemory;
using GALVETIX.Swift.ExternalMemory.V1;
using GALVETIX.Swift.Messages.Swift.Event;
using Xunit;

namespace GALVETIX.Swift.ExternalMemory.Tests
{
    public class ExternalMemoryV1Tests
    {
        static readonly DateTime Day1 = new DateTime(2015, 3, 10, 10, 0, 0);
        static readonly DateTime Day2 = new DateTime(2015, 3, 11, 8, 30, 0);

        public ExternalMemoryV1Tests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // A v1 block: packed time, 10 data bytes, crmc (GPS quality, 0 = event), checksum.
        static void Block(byte[] dump, int offset, DateTime time, byte[] data10, byte crmc, bool validCrc = true)
        {
            Array.Copy(BitConverter.GetBytes(SwiftFormatter.DateTimeToInt(time)), 0, dump, offset, 4);
            Array.Copy(data10, 0, dump, offset + 4, 10);
            dump[offset + 14] = crmc;
            byte crc = 0xFE;
            for (var i = offset; i < offset + 15; i++) crc += dump[i];
            dump[offset + 15] = validCrc ? crc : (byte)(crc + 1);
        }

        static byte[] Gps(uint latitude, uint longitude, byte knots, byte halfDegrees)
        {
            return BitConverter.GetBytes(latitude).Concat(BitConverter.GetBytes(longitude)).Concat(new[] { knots, halfDegrees }).ToArray();
        }

        static byte[] Event(uint state, uint state2, SwiftEventTypes evt, byte priority)
        {
            return BitConverter.GetBytes(state).Concat(BitConverter.GetBytes(state2)).Concat(new[] { (byte)evt, priority }).ToArray();
        }

        static List<string> Report(byte[] dump, ParseModes mode, params SwiftEventTypes[] filter)
        {
            var memory = new ExternalMemoryV1();
            memory.Parse(dump, p => { });
            var stream = new MemoryStream();
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                memory.TxtDump(mode, filter.ToList(), p => { }, writer);
            return Encoding.UTF8.GetString(stream.ToArray()).Replace("\r\n", "\n").Split('\n').ToList();
        }

        // A whole erased memory (0xFF) holding a GPS block and a time event on day 1, 32 erased
        // blocks, then a GPS block of day 2 with a bad checksum.
        static byte[] Dump()
        {
            var dump = Enumerable.Repeat((byte)0xFF, ExtMemEntryV1.MaxMemSize).ToArray();
            Block(dump, 0x00, Day1, Gps(0x40000000, 0x40000000, 10, 45), 3);
            Block(dump, 0x10, Day1.AddMinutes(1), Event(SwiftFormatter.DateTimeToInt(Day1.AddHours(2)), 7, SwiftEventTypes.TimeCorrection, 2), 0);
            Block(dump, 0x220, Day2, Gps(0x80000000 | 0x20000000, 0x10000000, 0, 0), 1, validCrc: false);
            return dump;
        }

        [Fact]
        public void TxtDump_reports_the_blocks_by_day_with_skipped_runs_and_checksum_faults()
        {
            var lines = Report(Dump(), ParseModes.EventsAndGps, SwiftEventTypes.TimeCorrection);

            Assert.Equal("{", lines[0]);
            Assert.Contains("[[00000000] " + Day1.Date, lines);
            Assert.Contains("[00000000] " + Day1 + "\tLatitude: 45.0000000\tLongitude: 90.0000000\tSpeed: 18.52\tDirection: 90\tGPS level: 3", lines);
            Assert.Contains("[00000010] " + Day1.AddMinutes(1) + "\tEvent: TimeCorrection\t" + Day1.AddHours(2) + "\tState2: 7\tPriority: 2", lines);
            Assert.Contains("/**********************\t[00000220] Skipped 2 blocks\t**********************/", lines);
            Assert.Contains(lines, l => l.StartsWith("[00000220] !CRC Invalid "));
            Assert.Contains("[[00000220] " + Day2.Date, lines);
            Assert.Contains("[00000220] " + Day2 + "\tLatitude: -22.5000000\tLongitude: 22.5000000\tSpeed: 0\tDirection: 0\tGPS level: 1", lines);
            Assert.Equal("}", lines.Last(l => l.Length > 0));
        }

        // The mode and the event filter choose the blocks; a block left out is reported as null.
        [Theory]
        [InlineData(ParseModes.Gps, SwiftEventTypes.TimeCorrection, 0x10)]
        [InlineData(ParseModes.Events, SwiftEventTypes.TimeCorrection, 0x00, 0x220)]
        [InlineData(ParseModes.EventsAndGps, SwiftEventTypes.GpsIsLost, 0x10)]
        public void Blocks_outside_the_mode_or_filter_are_reported_as_null(ParseModes mode, SwiftEventTypes filter, params int[] leftOut)
        {
            var lines = Report(Dump(), mode, filter);

            Assert.Equal(leftOut.Select(o => string.Format("[{0:X8}] !null returned at offset: ", o)), lines.Where(l => l.Contains("!null returned")));
        }

        [Fact]
        public void A_truncated_dump_is_padded_with_erased_blocks_that_are_skipped()
        {
            var dump = Dump().Take(0x20).ToArray();

            var lines = Report(dump, ParseModes.EventsAndGps, SwiftEventTypes.TimeCorrection);

            Assert.Contains("[00000010] " + Day1.AddMinutes(1) + "\tEvent: TimeCorrection\t" + Day1.AddHours(2) + "\tState2: 7\tPriority: 2", lines);
            // Every block from 0x20 to the end of the memory size is erased (0xFF) and skipped.
            Assert.Equal(0, lines.Count(l => l.EndsWith("!null returned at offset: ")));
            Assert.DoesNotContain("[00000020] !null returned at offset: ", lines);
        }
    }
}
