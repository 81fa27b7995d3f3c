using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.RS232;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The configuration pages over the sections of a configuration read from a device: what the
    /// user enters reaches the block written back to the device, and the GPRS page refuses what the
    /// device can't use.
    /// </summary>
    public class ConfigurationPagesTests
    {
        /// <summary>
        /// The block of the STM32F1 GSM tracker (codeplug 1): header, then the NRF radio (channel 17,
        /// power, gain and rate flags), GPRS (APN, login, password, device id, server, port), GSM
        /// (SMS number and four voice numbers) and serial port (BRR 0x0EA6: 9600 bps at 36 MHz).
        /// </summary>
        private static byte[] trackerBlock()
        {
            var block = new MemoryStream();
            block.WriteByte((byte)SwiftDeviceID.stm32SwiftF1Tracker);
            SwiftFormatter.PackU32var(block, 0x010110);
            SwiftFormatter.WriteLeUInt32(block, 1);
            SwiftFormatter.WriteLeUInt32(block, SwiftFormatter.DateTimeToInt(new DateTime(2020, 5, 6)));
            block.Write(new byte[] { 0x11, 0x0F, 0, 0 }, 0, 4);
            text(block, "internet", 64);
            text(block, "user", 64);
            text(block, "pass", 64);
            SwiftFormatter.WriteBeUInt32(block, 1234);
            block.Write(new byte[] { 10, 0, 0, 1 }, 0, 4);
            SwiftFormatter.WriteLeUInt16(block, 5000);
            block.Write(new byte[2], 0, 2);
            text(block, "+100", 20);
            for (int i = 0; i < 4; i++)
                text(block, "+20" + i, 20);
            block.Write(new byte[] { 0xA6, 0x0E, 0xC8, 0x00 }, 0, 4);
            return block.ToArray();
        }

        private static void text(Stream stream, string value, int length)
        {
            var field = new byte[length];
            Encoding.UTF8.GetBytes(value, 0, value.Length, field, 0);
            stream.Write(field, 0, length);
        }

        private static byte[] render(DeviceConfiguration configuration)
        {
            using (var stream = new MemoryStream())
            {
                configuration.Render(stream);
                return stream.ToArray();
            }
        }

        [Fact]
        public void PagesEditTheSectionsOfAReadConfiguration()
        {
            DeviceConfiguration configuration = DeviceConfiguration.Parse(trackerBlock(), 0);
            Assert.True(configuration.GPRSSettingsVisible && configuration.GSMSettingsVisible && configuration.NrfSettingsVisible && configuration.RS232SettingsVisible);

            // The view models the pages bind to, over the sections as the device tab hands them on.
            var gprs = new GPRSSettingsViewModel(configuration.GPRSSettings);
            Assert.Equal("internet", gprs.APN);
            gprs.APN = "fleet.apn";
            gprs.DeviceId = 4321;
            gprs.ServerIp = "127.0.0.1";
            gprs.ServerPort = 6000;
            var nrf = new NrfSettingsViewModel(configuration.NrfSettings);
            Assert.Equal((byte)17, nrf.Channel);
            nrf.Channel = nrf.Channels.Last();
            var serial = new RS232SettingViewModel(configuration.RS232Settings);
            Assert.Equal(RS232BaudRate._9600, serial.BaudRate);
            serial.BaudRate = RS232BaudRate._115200;
            // The GSM page binds the section itself, one box a number.
            configuration.GSMSettings.VoiceConnPhoneNumbers[2] = "+300";

            DeviceConfiguration written = DeviceConfiguration.Parse(render(configuration), 0);

            Assert.Equal("fleet.apn", written.GPRSSettings.APN);
            Assert.Equal(4321u, written.GPRSSettings.DeviceId);
            Assert.Equal("127.0.0.1", written.GPRSSettings.ServerIp);
            Assert.Equal((ushort)6000, written.GPRSSettings.ServerPort);
            Assert.Equal("user", written.GPRSSettings.Login);
            Assert.Equal((byte)125, written.NrfSettings.Channel);
            Assert.Equal(RS232BaudRate._115200, written.RS232Settings.BaudRate);
            Assert.Equal(new[] { "+200", "+201", "+300", "+203" }, written.GSMSettings.VoiceConnPhoneNumbers);

            // The audio page's sliders start at the stored gains, 10 up.
            var audio = new AudioSettingsViewModel(new A100AudioSettings { AdcGain = 5, DacGain = -3 });
            Assert.Equal(15, audio.AdcGain);
            Assert.Equal(7, audio.DacGain);
        }

        [Fact]
        public void GprsPageRefusesDeviceIdZeroAndAServerThatIsNoAddress()
        {
            var gprs = new GPRSSettingsViewModel(DeviceConfiguration.Parse(trackerBlock(), 0).GPRSSettings);
            Assert.Equal(string.Empty, gprs[nameof(GPRSSettingsViewModel.DeviceId)]);
            Assert.Equal(string.Empty, gprs[nameof(GPRSSettingsViewModel.ServerIp)]);
            Assert.Equal(string.Empty, gprs.Error);

            gprs.DeviceId = 0;
            gprs.ServerIp = "gprs.server";

            Assert.NotEqual(string.Empty, gprs[nameof(GPRSSettingsViewModel.DeviceId)]);
            Assert.NotEqual(string.Empty, gprs[nameof(GPRSSettingsViewModel.ServerIp)]);
            Assert.Equal(2, gprs.Error.Split('\n').Length);
            // A field the page can't leave empty keeps its value.
            gprs.APN = null;
            Assert.Equal("internet", gprs.APN);
        }

        [Fact]
        public void NetworkPageTakesAMacAddress()
        {
            var network = new NetworkSettingsModel(new WisenetNetworkSettings()) { MacAddress = "02:00:00:00:00:1A" };
            Assert.Equal(string.Empty, network[nameof(NetworkSettingsModel.MacAddress)]);
        }
    }
}
