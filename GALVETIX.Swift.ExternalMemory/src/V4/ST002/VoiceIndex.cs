using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.ExternalMemory.V4.ST002
{
    /// <summary>
    /// An entry of the ST002 voice index (.SVI): 20 bytes, little-endian: tick, offset and length
    /// of the call's audio in the voice data file (.SVD), source and target radio ids (3 bytes
    /// each), call type, one reserved byte. The audio is AMBE, 49 bytes a 160 ms.
    /// </summary>
    public class VoiceIndex
    {
        public const int Size = 20;

        /// <param name="stream">The voice index at the entry.</param>
        /// <param name="sessions">Sessions that date the entry's tick.</param>
        /// <param name="session">The session of the entry, when known; else it is looked up.</param>
        public VoiceIndex(Stream stream, List<SessionHeaderSt> sessions, SessionHeaderSt session)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));

            var data = new byte[Size];
            var read = 0;
            while (read < Size)
            {
                var n = stream.Read(data, read, Size - read);
                if (n <= 0) throw new EndOfStreamException("Voice index entry is incomplete.");
                read += n;
            }

            var offset = 0;
            Tick = data.ReadLeUInt32(ref offset);
            DataFileOffset = data.ReadLeUInt32(ref offset);
            DataFileLength = data.ReadLeUInt32(ref offset);
            SourceRadioId = data[offset] | data[offset + 1] << 8 | data[offset + 2] << 16;
            offset += 3;
            TargetRadioId = data[offset] | data[offset + 1] << 8 | data[offset + 2] << 16;
            offset += 3;
            CallType = (AudioCallTypesV4)data[offset];

            Duration = TimeSpan.FromMilliseconds(DataFileLength / 49 * 160);
            var owner = session ?? find_session(sessions, Tick);
            DTime = owner != null ? owner.GetTime(Tick) : DateTime.MinValue;
        }

        public uint Tick { get; }

        public uint DataFileOffset { get; }

        public uint DataFileLength { get; }

        public int SourceRadioId { get; }

        public int TargetRadioId { get; }

        public AudioCallTypesV4 CallType { get; }

        /// <summary>
        /// Time of the call (UTC); MinValue when no session holds its tick.
        /// </summary>
        public DateTime DTime { get; }

        public TimeSpan Duration { get; }

        private static SessionHeaderSt find_session(List<SessionHeaderSt> sessions, uint tick)
        {
            if (sessions == null) return null;
            for (var i = sessions.Count - 1; i >= 0; i--)
            {
                if (sessions[i].Tick <= tick && tick <= sessions[i].LastTick)
                    return sessions[i];
            }

            return null;
        }
    }
}
