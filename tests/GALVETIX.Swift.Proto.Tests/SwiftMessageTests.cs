using System;
using System.IO;
using System.Linq;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Proto;
using GALVETIX.Swift.Proto.Enums;
using GALVETIX.Swift.Proto.Util.SwiftEvents;
using Xunit;

namespace GALVETIX.Swift.Proto.Tests
{
    public class SwiftMessageTests
    {
        // A report frame: type, CRC16 (LE) of the body, then flags, tick, time, one GPS point with speed and one pin event.
        static byte[] ReportFrame()
        {
            var body = new MemoryStream();
            body.WriteByte(0x80 | 0x40 | 0x20 | (byte)GPSElements.GPS_ELEMENT_SPEED_DIRECT); // time valid, events, GPS
            SwiftFormatter.WriteBeUInt32(body, 1000);             // session start tick
            SwiftFormatter.WriteBeUInt32(body, 86400);            // seconds since 2012-01-01
            SwiftFormatter.PackU32var(body, 5);                   // tick delta
            body.Write(new byte[] { 0x10, 0x00, 0x00, 0x08, 0x00, 0x00 }, 0, 6); // latitude, longitude >> 8
            body.WriteByte(10);                                   // speed, knots
            body.WriteByte(45);                                   // direction / 2
            body.WriteByte((byte)SwiftEventType.InputPinState);
            SwiftFormatter.PackU32var(body, (uint)(SwiftInputPins.Pin12V | SwiftInputPins.Pin1));
            byte[] b = body.ToArray();
            var frame = new byte[b.Length + 3];
            frame[0] = (byte)SwiftMessageType.MIXEDDATA_REPORT_REVERT;
            Array.Copy(b, 0, frame, 3, b.Length);
            SwiftFormatter.WriteLeUInt16(frame, 1, (ushort)SwiftFormatter.calc_crc16(frame, 3, b.Length));
            return frame;
        }

        [Fact]
        public void Parse_gives_the_report_with_gps_and_events()
        {
            var report = Assert.IsType<MixedDataReport>(SwiftMessage.Parse(ReportFrame()));

            Assert.True(report.TimeIsValid);
            Assert.Equal(1000u, report.SessionStartTick);
            var item = Assert.IsType<MixedDataV2>(Assert.Single(report.MixedDataCollection));
            Assert.Equal(1005u, item.Tick);
            Assert.Equal(new DateTime(2012, 1, 2, 0, 0, 5), item.DatetimeInfo);
            Assert.Equal(11.25, item.GPSPoint.Latitude, 4);
            Assert.Equal(11.25, item.GPSPoint.Longitude, 4);
            Assert.Equal(18.52, item.GPSPoint.SpeedHor.Value, 2);
            Assert.Equal(90, (int)item.GPSPoint.Direction.Value);
            var pins = Assert.IsType<SwiftInputPinStateEvent>(item.EventsCollection.Single());
            Assert.Equal(SwiftInputPins.Pin12V | SwiftInputPins.Pin1, pins.InputPinState);
        }

        [Fact]
        public void Parse_refuses_a_frame_whose_crc_is_wrong()
        {
            byte[] frame = ReportFrame();
            frame[frame.Length - 1] ^= 0x01;
            Assert.Null(SwiftMessage.Parse(frame));
        }
    }
}
