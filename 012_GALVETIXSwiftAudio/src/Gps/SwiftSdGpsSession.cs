using System;
using System.Collections.Generic;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Audio.Gps
{
    /// <summary>
    /// A session of the SD card's session index (\EL\Session.ds1).
    /// </summary>
    public class SwiftSdGpsSession : SwiftGpsSession
    {
        private enum SessionMemTag : byte
        {
            StartSessionTick,
            StartSessionTime
        }

        public const string SessionIndexFile = "\\EL\\Session.ds1";

        public SwiftSdGpsSession(uint tick) : base(tick)
        {
        }

        /// <summary>
        /// Parses the index: records of five bytes, a little-endian value and a tag. A tick tag
        /// starts a session; a time tag gives the session's date in seconds from SwiftFirstDay
        /// (further time tags add to it). A partial record at the end is ignored; any other tag
        /// throws.
        /// </summary>
        public static List<SwiftSdGpsSession> ParseSdIndex(byte[] sessionBytes)
        {
            if (sessionBytes == null)
            {
                throw new ArgumentNullException(nameof(sessionBytes));
            }

            var offset = 0;
            var list = new List<SwiftSdGpsSession>();
            SwiftSdGpsSession current = null;

            while (offset + 5 <= sessionBytes.Length)
            {
                var dataValue = sessionBytes.ReadLeUInt32(ref offset);
                var tag = (SessionMemTag)sessionBytes[offset++];
                switch (tag)
                {
                    case SessionMemTag.StartSessionTick:
                        current = new SwiftSdGpsSession(dataValue);
                        list.Add(current);
                        break;

                    case SessionMemTag.StartSessionTime:
                        current.DateTimeValue = (current.DateTimeValue ?? SwiftFirstDay).AddSeconds(dataValue);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(sessionBytes), tag, "Unknown session index tag");
                }
            }

            return list;
        }
    }
}
