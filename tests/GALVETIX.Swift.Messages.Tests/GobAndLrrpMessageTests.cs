using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.GobBootloader;
using GALVETIX.Swift.Messages.Mototrbo.Location;
using Xunit;

namespace GALVETIX.Swift.Messages.Tests
{
    public class GobAndLrrpMessageTests
    {
        [Fact]
        public void A_gob_bootloader_command_renders_and_its_responses_parse_by_type()
        {
            Assert.Equal(new byte[] { 0x04, 0x80, 0x01, 0x00, 0x00 },
                new GobBootloaderUpdateAppAddrMessage(GobBootloaderUpdateAppAddrMessage.ThirdPartyAppStartAddress).Render());

            var appType = Assert.IsType<GobBootloaderAppTypeResponceMessage>(GobBootloaderMessage.CreateMessage(new byte[] { 0x08, 0x02 }));
            Assert.Equal(GobAppTypes.ThirdPartyApplication, appType.AppType);
            Assert.IsType<GobBootloaderUpdateAppAddrOkMessage>(GobBootloaderMessage.CreateMessage(new byte[] { 0x05 }));
            Assert.IsType<GobBootloaderUnsupportedMessage>(GobBootloaderMessage.CreateMessage(new byte[] { 0x04 }));
        }

        [Fact]
        public void A_triggered_location_report_renders_time_and_position_under_its_length()
        {
            var time = new DateTime(2021, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            uint packed = SwiftFormatter.DateTimeToInt(time);

            byte[] report = new TriggeredLocationReportNoConst(time, 45, 90).Render();

            Assert.Equal(new byte[] {
                13, 19,                                                        // document type, length after these two bytes
                52, 31, (byte)(packed >> 24), (byte)(packed >> 16), (byte)(packed >> 8), (byte)packed,
                81, 0x40, 0, 0, 0, 0x40, 0, 0, 0, 0, 0,                         // circle: 45 N, 90 E, no radius
                101, 1 }, report);                                             // confidence token, unset
        }
    }
}
