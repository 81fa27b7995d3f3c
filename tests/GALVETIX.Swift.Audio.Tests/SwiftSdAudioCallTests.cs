using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using GALVETIX.Swift.Audio.Calls;
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.Backbone;
using Xunit;

namespace GALVETIX.Swift.Audio.Tests
{
    public class SwiftSdAudioCallTests
    {
        /// <summary>
        /// Ticks count as seconds: the private call from 200 to 215 lasts 15 s. The alert at 205
        /// comes between its start and its end.
        /// </summary>
        private static byte[] TwoDaysOfCalls()
        {
            return new AudioIndex()
                .Radio(100, CallControlTypes.GroupCall, CallControlStates.InProgress, 1001, 42)
                .Radio(130, CallControlTypes.GroupCall, CallControlStates.Ended, 1001, 42)
                .Radio(200, CallControlTypes.PrivateCall, CallControlStates.InProgress, 1002)
                .Radio(205, CallControlTypes.CallAlert, CallControlStates.Decoded, 1003)
                .Radio(210, CallControlTypes.PrivateCall, CallControlStates.Hangtime, 1002)
                .Radio(215, CallControlTypes.PrivateCall, CallControlStates.Ended, 1002)
                .Radio(500, CallControlTypes.GroupCall, CallControlStates.InProgress, 1004, 7)
                .Radio(520, CallControlTypes.GroupCall, CallControlStates.InProgress, 1005, 7)
                .Radio(530, CallControlTypes.GroupCall, CallControlStates.Ended, 1005, 7)
                .Radio(600, CallControlTypes.PrivateCall, CallControlStates.InProgress, 1006)
                .ToArray();
        }

        [Fact]
        public void The_index_gives_the_calls_that_start_between_the_two_ticks()
        {
            // The sessions argument is null, so no call gets a date.
            var calls = AudioIndex.Parse(TwoDaysOfCalls(), 150, 600, null).Cast<SwiftSdAudioCall>().ToList();

            // The call at 100 starts before the range, the alert is no call, and the call at 600
            // has no end yet.
            Assert.Equal(new uint[] { 200, 500, 520 }, calls.Select(c => c.TickNumber).ToArray());

            var privateCall = calls[0];
            Assert.Equal(CallControlTypes.PrivateCall, privateCall.CallType);
            Assert.Equal(1002, privateCall.Source);
            // A private call built without a destination reads 0.
            Assert.Equal(0, privateCall.Destination);
            Assert.Equal(TimeSpan.FromSeconds(15), privateCall.Duration);
            Assert.Null(privateCall.CallDateTime);
            // A call that reached its own end gets a session id, while the interrupted one keeps
            // -1.
            Assert.NotEqual(-1, privateCall.SessionId);

            // A second start without an end closes the first call where the next one starts.
            var interrupted = calls[1];
            Assert.Equal(1004, interrupted.Source);
            Assert.Equal(7, interrupted.Destination);
            // The interrupted call's duration is 0, not the 20 ticks up to the next start.
            Assert.Equal(TimeSpan.FromSeconds(0), interrupted.Duration);
            Assert.Equal(-1, interrupted.SessionId);
            // 520 to 530.
            Assert.Equal(TimeSpan.FromSeconds(10), calls[2].Duration);
        }

        [Fact]
        public void With_gps_sessions_a_call_gets_the_date_of_its_tick()
        {
            // Session index: a session starts at tick 150 and gets its time, 1000 s after the
            // first day; a session at tick 450 never got a time.
            var sessionIndex = new MemoryStream();
            // Each record is a little-endian tick or time value plus a type byte. Type 1 gives the
            // time of the session started just before it.
            foreach (var record in new[] { (150u, (byte)0), (1000u, (byte)1), (450u, (byte)0) })
            {
                sessionIndex.WriteLeUInt32(record.Item1);
                sessionIndex.WriteByte(record.Item2);
            }

            var sessions = new ActivityTimeSessionsV3(SwiftSdGpsSession.ParseSdIndex(sessionIndex.ToArray()));

            // The range now starts at 0, so the call at 100 is included.
            var calls = AudioIndex.Parse(TwoDaysOfCalls(), 0, 1000, sessions);

            // The call at tick 100 lies before every session and gets no date; the others take the
            // dated session at tick 150 and the seconds since.
            Assert.Null(calls[0].CallDateTime);
            // The call at tick 200 is 200 - 150 = 50 s after the session at 150, whose time is
            // 1000.
            Assert.Equal(SwiftGpsSession.SwiftFirstDay.AddSeconds(1000 + 50), calls[1].CallDateTime);
            // Tick 520 gives 370 s. The session at 450 has no time, so the one at 150 still
            // applies.
            Assert.Equal(SwiftGpsSession.SwiftFirstDay.AddSeconds(1000 + 370), calls[3].CallDateTime);
        }

        [Fact]
        public void The_audio_file_of_a_tick_lies_under_its_top_bytes()
        {
            // The top byte and the next byte become folders, and the low 16 bits become the name,
            // all as hex digits. Zero still gives the full padded path.
            Assert.Equal(@"\WA\12\34\5678.WA_", SwiftSdAudioCall.TickToAudioFilePath(0x12345678));
            Assert.Equal(@"\WA\00\00\0000.WA_", SwiftSdAudioCall.TickToAudioFilePath(0));
        }

        [Fact]
        public void A_broadcast_entry_reads_its_caller_by_the_address_type()
        {
            var index = new AudioIndex()
                .Entry(1, CallControlTypes.PrivateCall, CallControlStates.InProgress, XcmpAddressTypes.MdcId, new byte[] { 0x12, 0x34 })
                .Entry(2, CallControlTypes.PrivateCall, CallControlStates.InProgress, XcmpAddressTypes.IpV4Address, new byte[] { 10, 1, 2, 3 })
                .Entry(3, CallControlTypes.GroupCall, CallControlStates.Ended, XcmpAddressTypes.PhoneNumber, new byte[] { (byte)'5', (byte)'5', (byte)'5', 0 }, 0x010203)
                .Entry(4, CallControlTypes.PrivateCall, CallControlStates.Ended, XcmpAddressTypes.Local, new byte[0])
                .ToArray();
            // All four broadcasts share one stream, and each reads one entry and leaves the
            // position at the next.
            var stream = new MemoryStream(index);

            var mdc = new SwiftSdAudioBroadcast(stream);
            var ip = new SwiftSdAudioBroadcast(stream);
            var phone = new SwiftSdAudioBroadcast(stream);
            var local = new SwiftSdAudioBroadcast(stream);

            // Every entry is consumed exactly, including the Local one with no address bytes.
            Assert.Equal(stream.Length, stream.Position);
            // The two MDC bytes are read high byte first.
            Assert.Equal(0x1234, mdc.ActualCallerId);
            // The four address bytes are in network order, first octet first.
            Assert.Equal(new IPAddress(new byte[] { 10, 1, 2, 3 }), ip.ActualCallerId);
            // The digits stop at the zero byte.
            Assert.Equal("555", phone.ActualCallerId);
            Assert.Equal(0x010203, phone.GroupId);
            Assert.Equal(3u, phone.TickNumber);
            Assert.Equal(CallControlStates.Ended, phone.CallState);
            // A Local address carries no caller, so the getter throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => local.ActualCallerId);
        }
    }
}
