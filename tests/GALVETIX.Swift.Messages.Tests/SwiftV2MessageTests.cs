using System;
using System.IO;
using System.Linq;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;
using Xunit;

namespace GALVETIX.Swift.Messages.Tests
{
    public class SwiftV2MessageTests
    {
        // A V2 frame: byte 0, the CRC16 (LE) of the body, then the body.
        internal static byte[] Frame(byte first, params byte[] body)
        {
            var frame = new byte[body.Length + 3];
            frame[0] = first;
            Array.Copy(body, 0, frame, 3, body.Length);
            SwiftFormatter.WriteLeUInt16(frame, 1, (ushort)SwiftFormatter.calc_crc16(frame, 3, body.Length));
            return frame;
        }

        [Fact]
        public void A_reply_frame_parses_into_the_reply_of_its_opcode_and_a_bad_crc_is_refused()
        {
            byte[] frame = Frame(0xB0, (byte)SwiftOpcodes.ReadUserData, 7, 1, 2, 3, 4);

            Assert.True(SwiftMessage.Validate(frame));
            var reply = Assert.IsType<SwiftDeviceReadUserDataReply>(SwiftMessage.CreateMessage(frame));
            Assert.Equal(7, reply.MessageId);
            Assert.Equal(7u, reply.RequestId);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, reply.UserDataSector);

            frame[6] ^= 0xFF;
            Assert.False(SwiftMessage.Validate(frame));
            Assert.IsType<SwiftUnknownMessage>(SwiftMessage.CreateMessage(frame));
        }

        [Fact]
        public void A_request_renders_opcode_request_id_and_payload_under_its_crc()
        {
            var request = new SwiftDeviceReadUserDataRequest(0x100, 64) { MessageId = 5 };

            byte[] frame = request.Render();

            Assert.Equal(new byte[] { 0x70, (byte)SwiftOpcodes.ReadUserData, 5, 0, 0, 1, 0, 0, 0, 0, 0x40 },
                new[] { frame[0] }.Concat(frame.Skip(3)).ToArray());
            Assert.True(SwiftMessage.Validate(frame));
        }

        [Fact]
        public void Replies_without_a_class_of_their_own_and_error_replies_keep_what_the_device_sent()
        {
            var error = Assert.IsType<SwiftDeviceOperationErrorReply>(SwiftMessage.CreateMessage(Frame(0xB0, 0, 9, 1)));
            Assert.Equal(SwiftOpcodes.Error, error.Opcode);
            Assert.Equal(9, error.MessageId);
            Assert.Equal(SwiftDeviceOperationErrorReply.ErrorCodes.FileNotFound, error.ErrorCode);

            var plain = Assert.IsType<SwiftDeviceOperationReply>(SwiftMessage.CreateMessage(Frame(0xB0, (byte)SwiftOpcodes.SystemReset, 2, 0xAA)));
            Assert.Equal(SwiftOpcodes.SystemReset, plain.Opcode);
            Assert.Equal(new byte[] { 0xAA }, plain.Payload);
        }

        [Theory]
        [InlineData(new byte[0])]                    // empty
        [InlineData(new byte[] { 0xB0, 0x00 })]      // shorter than the header
        [InlineData(new byte[] { 0x40, 0x00, 0x00 })] // a type nibble that is no message type
        public void Validate_refuses_frames_that_are_no_message(byte[] frame)
        {
            Assert.False(SwiftMessage.Validate(frame));
        }

        [Fact]
        public void Validate_refuses_recognised_types_that_are_not_decoded_and_report_versions_without_a_class()
        {
            Assert.IsType<SwiftUnknownMessage>(SwiftMessage.CreateMessage(Frame(0x50, 1, 2)));
            Assert.False(SwiftMessage.Validate(Frame(0x50, 1, 2)));
            Assert.IsType<SwiftUnknownReport>(SwiftMessage.CreateMessage(Frame(0x83, 0x00, 0, 0, 0, 0)));
            Assert.False(SwiftMessage.Validate(Frame(0x83, 0x00, 0, 0, 0, 0)));
        }

        [Fact]
        public void A_mixed_data_report_v4_gives_its_records_with_the_later_point_as_deltas()
        {
            var first = new DateTime(2020, 5, 6, 7, 8, 30);
            var body = new MemoryStream();
            body.WriteByte(0x80 | 0x20 | (byte)GPSElements.GPS_ELEMENT_SPEED_DIRECT); // time valid, GPS
            SwiftFormatter.WriteBeUInt32(body, SwiftFormatter.DateTimeToInt(first));
            body.Write(new byte[] { 0x40, 0x00, 0x00, 0x40, 0x00, 0x00 }, 0, 6);   // 45 N, 90 E (24 bits each)
            body.WriteByte(10);                                                     // speed, knots
            body.WriteByte(45);                                                     // direction / 2
            body.WriteByte(0x20 | 10);                                              // next record: GPS, 10 s earlier
            SwiftFormatter.PackS32var(body, -0x2000);                               // latitude delta (>> 8)
            SwiftFormatter.PackS32var(body, 0x4000);                                // longitude delta (>> 8)
            body.WriteByte(0);
            body.WriteByte(0);
            byte[] frame = Frame(0x84, body.ToArray());

            Assert.True(SwiftMessage.Validate(frame));
            var report = Assert.IsType<MixedDataReportV4>(SwiftMessage.CreateMessage(Frame(0x84, body.ToArray())));

            Assert.True(report.TimeIsValidly);
            Assert.Equal(2, report.ListData.Count);
            var a = report.ListData[0];
            Assert.Equal(first, a.DatetimeInfo);
            Assert.Equal(45.0, a.GPSPoint.Latitude, 4);
            Assert.Equal(90.0, a.GPSPoint.Longitude, 4);
            Assert.Equal(18.52, a.GPSPoint.SpeedHor.Value, 2);
            Assert.Equal(90, (int)a.GPSPoint.Direction.Value);
            var b = report.ListData[1];
            Assert.Equal(first.AddSeconds(-10), b.DatetimeInfo);
            Assert.Equal(45.0 - 0x200000 * 90d / 0x80000000, b.GPSPoint.Latitude, 4);
            Assert.Equal(90.0 + 0x400000 * 180d / 0x80000000, b.GPSPoint.Longitude, 4);
        }
    }
}
