using System;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2;

namespace GALVETIX.Swift.ExternalMemory.V4.ST002
{
    /// <summary>
    /// A session of the ST002 session index: 20 bytes, little-endian: start time (seconds from
    /// SwiftFirstDay), first tick, last tick, offset of the session's first entry in the voice
    /// index (.SVI), and four reserved bytes. One tick is one second.
    /// </summary>
    public class SessionHeaderSt : SessionHeader
    {
        public const int Size = 20;

        public SessionHeaderSt(Stream stream)
        {
            Offset = (uint)stream.Position;
            var data = new byte[Size];
            var read = 0;
            while (read < Size)
            {
                var n = stream.Read(data, read, Size - read);
                if (n <= 0) throw new EndOfStreamException("Session header is incomplete.");
                read += n;
            }

            var offset = 0;
            StartTime = SwiftMessage.SwiftFirstDay.AddSeconds(data.ReadLeUInt32(ref offset));
            Tick = data.ReadLeUInt32(ref offset);
            LastTick = data.ReadLeUInt32(ref offset);
            VoiceIdxFileOffset = data.ReadLeUInt32(ref offset);
        }

        /// <summary>
        /// Position of the record in the session index.
        /// </summary>
        public uint Offset { get; }

        public DateTime StartTime { get; }

        public DateTime EndTime => StartTime.AddSeconds(LastTick - Tick);

        public uint Tick { get; }

        public uint LastTick { get; }

        public uint VoiceIdxFileOffset { get; }

        public bool IsInside(DateTime dateTime)
        {
            var utc = dateTime.ToUniversalTime();
            return utc >= StartTime && utc <= EndTime;
        }

        /// <summary>
        /// True when the whole session lies after the time.
        /// </summary>
        public bool IsLater(DateTime dateTime)
        {
            return StartTime > dateTime.ToUniversalTime();
        }

        /// <summary>
        /// True when the whole session lies before the time.
        /// </summary>
        public bool IsEarlier(DateTime dateTime)
        {
            return EndTime < dateTime.ToUniversalTime();
        }

        /// <summary>
        /// Tick of a time inside the session.
        /// </summary>
        public uint GetTick(DateTime dateTime)
        {
            return Tick + (uint)Math.Max(0, (dateTime.ToUniversalTime() - StartTime).TotalSeconds);
        }

        /// <summary>
        /// Time of a tick of the session.
        /// </summary>
        public DateTime GetTime(uint tick)
        {
            return StartTime.AddSeconds(tick - Tick);
        }
    }
}
