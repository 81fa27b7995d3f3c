using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using Xunit;

namespace GALVETIX.Swift.Backbone.Tests
{
    public class SwiftFormatterTests
    {
        [Fact]
        public void Crc16_gives_the_known_check_value_and_continues_across_buffers()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            // Only the low 16 bits of the uint result are compared.
            Assert.Equal(0x31C3u, SwiftFormatter.calc_crc16(data) & 0xFFFF);
            // The CRC of the first four bytes, passed as the seed, carries on over the other five
            // and matches the CRC of the whole buffer.
            uint first = SwiftFormatter.calc_crc16(data, 0, 4);
            Assert.Equal(0x31C3u, SwiftFormatter.calc_crc16(data, 4, 5, first) & 0xFFFF);
        }

        [Fact]
        public void Byte_orders_read_back_what_was_written()
        {
            var ms = new MemoryStream();
            SwiftFormatter.WriteBeUInt16(ms, 0x1234);
            SwiftFormatter.WriteLeUInt16(ms, 0x1234);
            SwiftFormatter.WriteBeUInt32(ms, 0x01020304);
            byte[] b = ms.ToArray();
            Assert.Equal(new byte[] { 0x12, 0x34, 0x34, 0x12, 1, 2, 3, 4 }, b);
            int offset = 2;
            // Reading starts at 2 to skip the big-endian value, and the offset advances 2 + 2 + 4
            // = 8.
            Assert.Equal(0x1234, SwiftFormatter.ReadLeUInt16(b, ref offset));
            Assert.Equal(0x01020304u, SwiftFormatter.ReadBeUInt32(b, ref offset));
            Assert.Equal(8, offset);
            offset = 5;
            // Reading from 5 takes bytes 2, 3 and 4 of the big-endian 32-bit value.
            Assert.Equal(0x020304u, SwiftFormatter.ReadBeUInt24(b, ref offset));
        }

        [Theory]
        [InlineData(0u, 1)]
        [InlineData(127u, 1)]
        [InlineData(128u, 2)]
        [InlineData(16383u, 2)]
        [InlineData(16384u, 3)]
        [InlineData(2097152u, 4)]
        [InlineData(268435456u, 5)]
        [InlineData(uint.MaxValue, 5)]
        public void Unsigned_varints_round_trip_at_each_byte_boundary(uint value, int length)
        {
            var buf = new byte[8];
            // Writing at index 1 shows the offset is honoured. Each byte holds 7 value bits, so
            // 2^7, 2^14, 2^21 and 2^28 each add a byte.
            Assert.Equal(length, SwiftFormatter.PackU32var(buf, 1, value));
            int read;
            Assert.Equal(value, SwiftFormatter.UnPackU32var(buf, 1, out read));
            Assert.Equal(length, read);
        }

        [Fact]
        public void Varints_follow_the_wire_layout()
        {
            var buf = new byte[2];
            SwiftFormatter.PackU32var(buf, 0, 300);
            // The high group comes first: 300 = 2 * 128 + 44, giving 0x80 | 2 = 0x82, then 0x2C.
            Assert.Equal(new byte[] { 0x82, 0x2C }, buf);
            // A sixth byte with a continuation bit overflows.
            Assert.Throws<OverflowException>(() => SwiftFormatter.UnPackU32var(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01 }, 0, out _));
            // The first byte's flag bits are masked off before reading.
            Assert.Equal(300u, SwiftFormatter.UnPackU32varWflags(new byte[] { 0xE2, 0x2C }, 0, 0x1F, out int len));
            Assert.Equal(2, len);
        }

        [Theory]
        [InlineData(-5, new byte[] { 0x45 })]
        [InlineData(100, new byte[] { 0x80, 0x64 })]
        [InlineData(-300, new byte[] { 0xC2, 0x2C })]
        public void Signed_varints_carry_the_sign_in_bit_6(int value, byte[] wire)
        {
            var ms = new MemoryStream();
            SwiftFormatter.PackS32var(ms, value);
            Assert.Equal(wire, ms.ToArray());
            Assert.Equal(value, SwiftFormatter.UnPackS32var(ms.ToArray(), 0, out int len));
            Assert.Equal(wire.Length, len);
        }

        [Fact]
        public void Packed_dates_round_trip_and_keep_their_markers()
        {
            // A leap day at 23:59:58 must come back to the second.
            var when = new DateTime(2024, 2, 29, 23, 59, 58);
            Assert.Equal(when, SwiftFormatter.IntToDateTime(SwiftFormatter.DateTimeToInt(when)));
            // Both ends are fixed markers, not computed dates.
            Assert.Equal(0u, SwiftFormatter.DateTimeToInt(DateTime.MinValue));
            Assert.Equal(DateTime.MaxValue, SwiftFormatter.IntToDateTime(uint.MaxValue));
        }

        [Fact]
        public void Unicode_strings_round_trip()
        {
            var ms = new MemoryStream();
            SwiftFormatter.PackUnicodeString(ms, "Aж");
            byte[] b = ms.ToArray();
            // 'A' is 0x41. 'ж' (0x436) is written low group first: 0x36 | 0x80 = 0xB6, then 0x436
            // >> 7 = 0x08. The zero that closes the string is consumed too, so the offset ends at
            // 4.
            Assert.Equal(new byte[] { 0x41, 0xB6, 0x08, 0x00 }, b);
            int offset = 0;
            Assert.Equal("Aж", SwiftFormatter.UnPackUnicodeString(b, ref offset));
            Assert.Equal(4, offset);
        }
    }
}
