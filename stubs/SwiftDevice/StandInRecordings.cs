// STAND-IN (part of the Swift device stand-in, see SwiftDeviceStandIn.cs): the recordings a tracker
// holds, its activity sessions and its stored calls, and the pages it answers the session index,
// call header and call audio requests with, built from them as the connectors (014) read them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVETIX.Swift.Backbone;

namespace Stubs.SwiftDevice
{
    /// <summary>
    /// An activity session: the tick it began at, its date (UTC) and its length in seconds.
    /// </summary>
    public sealed class StandInSession
    {
        public StandInSession(uint tick, DateTime date, uint span)
        {
            Tick = tick;
            Date = date;
            Span = span;
        }

        public uint Tick { get; }

        public DateTime Date { get; }

        public uint Span { get; }
    }

    /// <summary>
    /// A recorded call: its tick, call type, source and destination ids and its audio as the
    /// device stores it (Swift AMBE blocks).
    /// </summary>
    public sealed class StandInCall
    {
        public StandInCall(uint tick, byte callType, uint source, uint destination, byte[] audio)
        {
            Tick = tick;
            CallType = callType;
            Source = source;
            Destination = destination;
            Audio = audio;
        }

        public uint Tick { get; }

        public byte CallType { get; }

        public uint Source { get; }

        public uint Destination { get; }

        public byte[] Audio { get; }
    }

    internal static class StandInRecordings
    {
        /// <summary>
        /// Room a reply needs beside its payload.
        /// </summary>
        internal const int ReplyOverhead = 16;

        /// <summary>
        /// The sessions that began in the period asked for (start date, seconds, largest message),
        /// as many as the message holds: a varint byte count, then each session (varint tick, date
        /// packed in four big-endian bytes, varint span), then one byte when the page is the last.
        /// </summary>
        public static byte[] SessionsPage(IList<StandInSession> sessions, byte[] request)
        {
            var offset = 0;
            var start = DateTime.SpecifyKind(SwiftFormatter.IntToDateTime(request.ReadBeUInt32(ref offset)), DateTimeKind.Utc);
            var end = start.AddSeconds(request.ReadBeUInt32(ref offset));
            int room = request.ReadBeUInt16(ref offset) - ReplyOverhead;

            var found = sessions.Where(s => s.Date >= start && s.Date <= end).OrderBy(s => s.Tick).ToList();
            return Page(found, room, (stream, s) =>
            {
                SwiftFormatter.PackU32var(stream, s.Tick);
                stream.WriteBeUInt32(SwiftFormatter.DateTimeToInt(s.Date));
                SwiftFormatter.PackU32var(stream, s.Span);
            }, null);
        }

        /// <summary>
        /// The headers of the calls recorded in the ticks asked for (start tick, seconds, largest
        /// message), from the start tick up to but not including start + seconds, as 014 reads
        /// them (its next window starts at the end of the last): the period's start as Unix time,
        /// each call (varint tick, call type byte, varint source, destination and audio length),
        /// then one byte when the period is done.
        /// </summary>
        public static byte[] CallsPage(IList<StandInCall> calls, IList<StandInSession> sessions, byte[] request)
        {
            var offset = 0;
            var startTick = request.ReadBeUInt32(ref offset);
            var endTick = (long)startTick + request.ReadBeUInt32(ref offset);
            int room = request.ReadBeUInt16(ref offset) - ReplyOverhead;

            var session = sessions.Where(s => s.Tick <= startTick).OrderBy(s => s.Tick).LastOrDefault();
            var periodStart = session == null ? 0u : (uint)(session.Date.AddSeconds(startTick - session.Tick) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

            var found = calls.Where(c => c.Tick >= startTick && c.Tick < endTick).OrderBy(c => c.Tick).ToList();
            return Page(found, room, (stream, c) =>
            {
                SwiftFormatter.PackU32var(stream, c.Tick);
                stream.WriteByte(c.CallType);
                SwiftFormatter.PackU32var(stream, c.Source);
                SwiftFormatter.PackU32var(stream, c.Destination);
                SwiftFormatter.PackU32var(stream, (uint)c.Audio.Length);
            }, periodStart);
        }

        /// <summary>
        /// The audio of the call at the tick asked for, from the offset asked for, as much as the
        /// message holds; null (refused) for a tick with no call.
        /// </summary>
        public static byte[] CallAudio(IList<StandInCall> calls, byte[] request)
        {
            var offset = 0;
            var tick = request.ReadBeUInt32(ref offset);
            int room = request.ReadBeUInt16(ref offset) - ReplyOverhead;
            var from = request.ReadBeUInt32(ref offset);

            var call = calls.FirstOrDefault(c => c.Tick == tick);
            if (call == null)
                return null;
            var length = (int)Math.Max(0, Math.Min(room, call.Audio.Length - (long)from));
            return call.Audio.Skip((int)from).Take(length).ToArray();
        }

        /// <summary>
        /// A leading varint (the byte count of the items when none is given), then the items while
        /// they fit in the room, then one byte when all of them did.
        /// </summary>
        private static byte[] Page<T>(IList<T> items, int room, Action<Stream, T> write, uint? lead)
        {
            using (var page = new MemoryStream())
            {
                var all = true;
                using (var body = new MemoryStream())
                {
                    foreach (var item in items)
                    {
                        using (var one = new MemoryStream())
                        {
                            write(one, item);
                            // Room is kept for the leading varint (up to five bytes) and the last byte.
                            if (body.Length + one.Length + 6 > room)
                            {
                                all = false;
                                break;
                            }

                            one.WriteTo(body);
                        }
                    }

                    SwiftFormatter.PackU32var(page, lead ?? (uint)body.Length);
                    body.WriteTo(page);
                }

                if (all)
                    page.WriteByte(0);
                return page.ToArray();
            }
        }
    }
}
