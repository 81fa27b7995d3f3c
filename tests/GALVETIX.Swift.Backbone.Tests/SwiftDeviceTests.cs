using System.Collections.Generic;
using System.Linq;
using System.Net;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Backbone.Mototrbo;
using Xunit;

namespace GALVETIX.Swift.Backbone.Tests
{
    public class SwiftDeviceTests
    {
        [Fact]
        public void Versions_parse_from_text_and_numbers()
        {
            var prefixed = SwiftVersion.Parse("R04.06.10");
            Assert.Equal("R", prefixed.Prefix);
            // Each dotted part is read as a decimal number, so "06" becomes 6.
            Assert.Equal(new SwiftVersion(4, 6, 10), prefixed);
            Assert.Equal("R04.06.10", prefixed.ToString());
            // Text without dots is a packed decimal number: 0x040610.
            Assert.Equal(new SwiftVersion(4, 6, 16), SwiftVersion.Parse("263696"));
            // A part of 300, or text that is no number, gives the shared EmptyVersion instance
            // rather than a new one.
            Assert.Same(SwiftVersion.EmptyVersion, SwiftVersion.Parse("04.06.300"));
            Assert.Same(SwiftVersion.EmptyVersion, SwiftVersion.Parse("beta"));
        }

        [Fact]
        public void Versions_order_by_version_codeplug_and_revision()
        {
            Assert.True(new SwiftVersion(4, 6, 10) > new SwiftVersion(4, 6, 9));
            Assert.True(new SwiftVersion(3, 9, 9) < new SwiftVersion(4, 0, 0));
            Assert.True(new SwiftVersion(5, 7, 1) >= new SwiftVersion(5, 7, 1));
            // A null version compares below any version.
            Assert.True((SwiftVersion)null < new SwiftVersion(0, 0, 1));
            // The operators ignore the prefix; Equals does not.
            var prefixed = SwiftVersion.Parse("R05.07.01");
            Assert.True(prefixed == new SwiftVersion(5, 7, 1));
            Assert.False(prefixed.Equals(new SwiftVersion(5, 7, 1)));
        }

        [Fact]
        public void Device_info_round_trips_through_its_wire_form()
        {
            var info = new SwiftDeviceInfo
            {
                DeviceUid = SwiftDeviceID.SWIFT_A200_USB,
                FirmwareId = new SwiftVersion(4, 6, 10),
                SerialNumber = new byte[] { 0xDE, 0xAD, 0xBE, 0xEF },
            };
            // 32 still serializes, while adding 33 further down makes Serialize throw.
            info.Products.AddRange(new[] { 1, 3, 32 });

            var read = new SwiftDeviceInfo().Deserialize(info.Serialize());

            Assert.Equal(SwiftDeviceID.SWIFT_A200_USB, read.DeviceUid);
            Assert.Equal(new SwiftVersion(4, 6, 10), read.FirmwareId);
            Assert.Equal(new List<int> { 1, 3, 32 }, read.Products);
            // The serial number prints as upper-case hex with no separators.
            Assert.Equal("DEADBEEF", read.SerialNumberToString());
            Assert.True(read.Equals(info));

            // The reply form carries an error byte first.
            var reply = new byte[] { 7 }.Concat(info.Serialize()).ToArray();
            var fromReply = new SwiftDeviceInfo(reply);
            Assert.Equal(7, fromReply.ErrorCode);
            Assert.True(fromReply.SerialEquals(info));

            info.Products.Add(33);
            Assert.Throws<System.OverflowException>(() => info.Serialize());
        }

        [Fact]
        public void Flagged_varints_keep_six_value_bits_in_the_first_byte()
        {
            var ms = new System.IO.MemoryStream();
            // Flag 64 sets bit 6 of the first byte: 5 | 0x40 = 0x45. 100 needs 7 bits, so the
            // first byte is 0x80 (continuation bit, no value bits) followed by 0x64. 300 gives
            // 0x80 | 0x40 | (300 >> 7) = 0xC2, then 300 & 0x7F = 0x2C.
            SwiftFormatter.PackU32varWflags(ms, 5, 64);
            SwiftFormatter.PackU32varWflags(ms, 100, 0);
            SwiftFormatter.PackU32varWflags(ms, 300, 64);
            byte[] b = ms.ToArray();
            Assert.Equal(new byte[] { 0x45, 0x80, 0x64, 0xC2, 0x2C }, b);

            int offset = 0;
            // The mask 0x3F keeps the six value bits and drops flag bit 0x40.
            Assert.Equal(5u, SwiftFormatter.UnPackU32varWflags(b, ref offset, 0x3F));
            Assert.Equal(100u, SwiftFormatter.UnPackU32varWflags(b, ref offset, 0x3F));
            Assert.Equal(300u, SwiftFormatter.UnPackU32varWflags(b, ref offset, 0x3F));
            Assert.Equal(b.Length, offset);
        }

        [Fact]
        public void Stream_and_array_forms_read_what_was_written()
        {
            var ms = new System.IO.MemoryStream();
            ms.WriteBeUInt16(0x1234);
            SwiftFormatter.WriteBeUInt24(ms, 0x56789A);
            SwiftFormatter.WriteLeUInt32(ms, 0x01020304);
            byte[] b = ms.ToArray();
            // The layout is big-endian 16 bits, big-endian 24 bits, then little-endian 32 bits.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A, 4, 3, 2, 1 }, b);

            ms.Position = 0;
            Assert.Equal(0x1234, ms.ReadBeUInt16());
            Assert.Equal(0x56789Au, ms.ReadBeUInt24());
            Assert.Equal(0x01020304u, ms.ReadLeUInt32());

            Assert.Equal(0x3456, b.ReadBeUInt16(1));
            Assert.Equal(0x01020304u, b.ReadLeUInt32(5));
            var c = new byte[9];
            int offset = 5;
            // Only this overload advances the offset. The two writes below take fixed positions,
            // so the order of these calls does not matter.
            SwiftFormatter.WriteLeUInt32(c, ref offset, 0x01020304);
            SwiftFormatter.WriteBeUInt16(c, 0, 0x1234);
            SwiftFormatter.WriteBeUInt24(c, 2, 0x56789A);
            Assert.Equal(b, c);
        }

        [Fact]
        public void Radio_ids_map_to_network_addresses()
        {
            // The network number comes first and the three id bytes follow: 0x010203 gives
            // 12.1.2.3.
            Assert.Equal(IPAddress.Parse("12.1.2.3"), MotoRalnenexHelper.RadioIdToIpAddr(12, 0x010203));
            Assert.Equal(IPAddress.Parse("13.0.0.42"),
                MotoRALNENEXHelper.RadioIdToIPaddr(MotoRALNENEXHelper.EccDevices.ECC_LAN_DEVICE, 42));
            // Five bytes are read from index 1, and the trailing zero is not part of the number.
            Assert.Equal("0123", MotoRALNENEXHelper.ReadPhoneNumber(new byte[] { 9, 0x30, 0x31, 0x32, 0x33, 0 }, 1, 5));
            // Each byte is one digit shown in hex, so 14 becomes "E".
            Assert.Equal("1E5", MotoRALNENEXHelper.ReadSelect5(new byte[] { 1, 14, 5 }, 0, 3));
        }
    }
}
