/*
 * Parses the SD card's session index into GPS sessions, and maps a tick to the path of its GPS
 * data file. ParseSdIndex returns the sessions in file order, and SwiftSdAudioCall.SetCallDateTime
 * reads that list to date audio calls.
 */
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
        /// <summary>
        /// The tag byte closes each index record: 0 marks a tick record and 1 marks a time record.
        /// </summary>
        private enum SessionMemTag : byte
        {
            StartSessionTick,
            StartSessionTime
        }

        public const string SessionIndexFile = "\\EL\\Session.ds1";
        public const string GpsIndexRoot = "\\EL\\";
        /// <summary>
        /// Session times are stored as seconds since this date. A session that got no time tag
        /// has no DateTimeValue.
        /// </summary>
        public static readonly DateTime SwiftGpsStartDate = new DateTime(2012, 1, 1);

        public SwiftSdGpsSession(uint tick) : base(tick)
        {
        }

        public static List<SwiftSdGpsSession> ParseSdIndex(byte[] sessionBytes)
        {
            if (sessionBytes == null)
                throw new ArgumentNullException(nameof(sessionBytes));

            var offset = 0;
            var list = new List<SwiftSdGpsSession>();
            SwiftSdGpsSession current = null;

            // Each record is a little-endian 32-bit value followed by a tag byte. A trailing run
            // shorter than 5 bytes is ignored, and an empty array gives an empty list.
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
                        // A time record adds seconds to the session opened by the latest tick
                        // record, so the index must begin with a tick record. Time records of 3600
                        // and then 60 give SwiftFirstDay plus 3660 seconds.
                        current.DateTimeValue = (current.DateTimeValue ?? SwiftFirstDay).AddSeconds(dataValue);
                        break;
                    default:
                        // Any tag byte other than 0 or 1 stops parsing with an exception.
                        throw new ArgumentOutOfRangeException();
                }
            }

            return list;
        }

        public static string TickToGpsDataFilePath(uint tickNumber)
        {
            var topByte = (byte) (tickNumber >> 24);
            var secondByte = (byte) ((tickNumber >> 16) & 0xFF);
            // Only the top 16 bits choose the file. Tick 0x12345678 maps to \EL\12\34.DT1, and
            // every tick from 0x12340000 to 0x1234FFFF shares that file.
            return $"{GpsIndexRoot}{topByte:X2}\\{secondByte:X2}.DT1";
        }
    }
}
