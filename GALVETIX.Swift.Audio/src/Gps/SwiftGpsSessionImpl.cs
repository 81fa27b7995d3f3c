using System;
using System.Collections.Generic;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Audio.Gps
{
    /// <summary>
    /// A session of a device's session index as the device sends it a page at a time (the payload
    /// of the sessions reply).
    /// </summary>
    public class SwiftGpsSessionImpl : SwiftGpsSession
    {
        public SwiftGpsSessionImpl(uint tickNumber, DateTime? dateTime, uint span) : base(tickNumber)
        {
            DateTimeValue = dateTime;
            Span = span;
        }

        /// <summary>
        /// Length of the session in seconds.
        /// </summary>
        public uint Span { get; }

        /// <summary>
        /// Parses one page: a varint byte count, then sessions until one byte is left, each a
        /// varint tick, the date packed in four big-endian bytes as SwiftFormatter.DateTimeToInt
        /// packs it (0 for none) and a varint span in seconds. The one byte left at the end marks
        /// the last page; a page that ends with a session has more after it.
        /// </summary>
        public static List<SwiftGpsSessionImpl> ParseIndex(byte[] payload, out bool completed)
        {
            if (payload == null)
            {
                throw new ArgumentNullException(nameof(payload));
            }

            var list = new List<SwiftGpsSessionImpl>();
            var pos = 0;
            if (payload.Length > 0)
            {
                SwiftFormatter.UnPackU32var(payload, ref pos);
            }

            while (pos < payload.Length - 1)
            {
                var tick = SwiftFormatter.UnPackU32var(payload, ref pos);
                var packed = payload.ReadBeUInt32(ref pos);
                var span = SwiftFormatter.UnPackU32var(payload, ref pos);
                DateTime? date = null;
                if (packed != 0)
                {
                    date = DateTime.SpecifyKind(SwiftFormatter.IntToDateTime(packed), DateTimeKind.Utc);
                }

                list.Add(new SwiftGpsSessionImpl(tick, date, span));
            }

            completed = payload.Length - pos == 1;
            return list;
        }
    }
}
