/*
 * Builds in-memory GOB v4 flash images for the external memory tests. The constructor fills the
 * whole image with 0xFF. Fragment then writes a little-endian header and its body at a given
 * offset and returns the offset just past them, so calls can be chained to lay fragments end to
 * end. Entry, Gps and Call are byte builders whose results nest: Gps or Call output goes into an
 * Entry, and entries go into a Fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Swift.ExternalMemory.V4;

namespace GALVETIX.Swift.ExternalMemory.Tests
{
    /// <summary>
    /// Builds GOB v4 dumps: a ring of erased 64 KiB pages with session fragments written into it.
    /// </summary>
    class GobDump
    {
        public const int Page = 0x10000;
        public const uint UnixTime = 1500000000;
        /// <summary>
        /// The DateTime of UnixTime, for comparing with times read back from a dump.
        /// </summary>
        public static readonly DateTime Time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(UnixTime);

        public readonly byte[] Data;

        public GobDump(int pages)
        {
            Data = Enumerable.Repeat((byte)0xFF, pages * Page).ToArray();
        }

        // Fragment header (LE): tick, last tick, length of the entries, type, CRC-8 of the tick, UNIX time.
        public int Fragment(int offset, uint tick, uint lastTick, SessionFragmentTypes type, uint time, params byte[][] entries)
        {
            var body = entries.SelectMany(e => e).ToArray();
            // A NotClosedFragment gets length -1, which is written as four 0xFF bytes. Every other
            // type gets the summed length of its entries.
            return Fragment(offset, tick, lastTick, type == SessionFragmentTypes.NotClosedFragment ? -1 : body.Length, type, time, true, body);
        }

        public int Fragment(int offset, uint tick, uint lastTick, int length, SessionFragmentTypes type, uint time, bool validCrc, byte[] body)
        {
            var tickBytes = BitConverter.GetBytes(tick);
            // The header is 18 bytes: tick, last tick and length at 4 bytes each, type and CRC at
            // 1 byte each, then time at 4 bytes. When validCrc is false, the CRC's low bit is
            // flipped to give a check that fails.
            var header = tickBytes
                .Concat(BitConverter.GetBytes(lastTick))
                .Concat(BitConverter.GetBytes(length))
                .Concat(new[] { (byte)type, (byte)(Crc8(tickBytes) ^ (validCrc ? 0 : 1)) })
                .Concat(BitConverter.GetBytes(time))
                .Concat(body).ToArray();
            Array.Copy(header, 0, Data, offset, header.Length);
            return offset + header.Length;
        }

        // Entry (LE): tick, length of the data, type; then the data.
        public static byte[] Entry(uint tick, byte type, params byte[][] data)
        {
            var payload = data.SelectMany(d => d).ToArray();
            // An entry's header is 7 bytes: the tick in 4 bytes, the payload length in 2 bytes and
            // the type in 1 byte.
            return BitConverter.GetBytes(tick).Concat(BitConverter.GetBytes((ushort)payload.Length)).Concat(new[] { type }).Concat(payload).ToArray();
        }

        // GPS (BE): latitude and longitude in their top 24 bits, speed in knots, direction / 2 when moving.
        public static byte[] Gps(uint lat24, uint lon24, byte knots, byte halfDegrees)
        {
            var gps = new List<byte> { (byte)(lat24 >> 16), (byte)(lat24 >> 8), (byte)lat24, (byte)(lon24 >> 16), (byte)(lon24 >> 8), (byte)lon24, knots };
            // The direction byte is written only when moving, so a fix is 7 bytes when knots is 0
            // and 8 bytes otherwise.
            if (knots != 0) gps.Add(halfDegrees);
            return gps.ToArray();
        }

        public static byte[] Call(int target, int source, int audioBytes)
        {
            // Target and source take 3 big-endian bytes each, and any higher byte is dropped. The
            // audio is audioBytes bytes of the filler 0x5A.
            return new[] { (byte)(target >> 16), (byte)(target >> 8), (byte)target, (byte)(source >> 16), (byte)(source >> 8), (byte)source }
                .Concat(Enumerable.Repeat((byte)0x5A, audioBytes)).ToArray();
        }

        /// <summary>
        /// Bitwise reflected CRC-8 with start value 0. Each byte is taken low bit first, and the
        /// polynomial 0x8C is applied whenever the bit leaving crc differs from the data bit.
        /// </summary>
        static byte Crc8(byte[] data)
        {
            byte crc = 0;
            foreach (var d in data)
            {
                var b = d;
                for (var i = 0; i < 8; i++)
                {
                    var mix = ((crc ^ b) & 1) != 0;
                    crc >>= 1;
                    if (mix) crc ^= 0x8C;
                    b >>= 1;
                }
            }
            return crc;
        }
    }
}
