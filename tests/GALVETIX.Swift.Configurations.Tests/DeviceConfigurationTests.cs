using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt200;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate;
using GALVETIX.Swift.Configurations.Exceptions;
using Xunit;

namespace GALVETIX.Swift.Configurations.Tests
{
    public class DeviceConfigurationTests
    {
        /// <summary>
        /// Built once and shared by the tests; parsing and rendering don't change the array.
        /// </summary>
        private static readonly byte[] Dt200Settings = dt200Settings("secret");

        /// <summary>A DT200 block with a network, a digital input and output pin and a 115200 bps serial port.</summary>
        private static byte[] dt200Settings(string password)
        {
            return Images.Dt200V6Settings(password,
                Images.Network("192.168.1.1", "255.255.255.0", "00:11:22:33:44:55", "192.168.1.10"),
                Images.DigitalGatePins(Images.InputPin, Images.OutputPin), Images.Serial115200Enabled);
        }

        // Network, then the radio block: channel 17, power/gain/rate flags, 5-byte width, address.
        private static readonly byte[] NrfGateSettings =
            Images.Network("10.0.0.1", "255.0.0.0", "02:00:00:00:00:01", "10.1.2.3")
                .Concat(Images.Hex("11 0F 03 E7E7E7E7E7")).ToArray();

        /// <summary>
        /// Each case is the device type, the codeplug version, the settings block and the model
        /// type Parse should pick.
        /// </summary>
        public static IEnumerable<object[]> Models()
        {
            yield return new object[] { SwiftDeviceID.stm32IpUsbGate, 6u, Dt200Settings, typeof(Dt200DeviceConfigurationV6) };
            yield return new object[] { SwiftDeviceID.stm32IpNrfOb, 2u, NrfGateSettings, typeof(IpNrfObGateDeviceConfigurationV2) };
        }

        private static byte[] Render(DeviceConfiguration config)
        {
            using (var stream = new MemoryStream())
            {
                config.Render(stream);
                return stream.ToArray();
            }
        }

        [Theory]
        [MemberData(nameof(Models))]
        public void Parse_picks_the_model_from_the_header_and_Render_gives_the_block_back(
            SwiftDeviceID uid, uint codeplug, byte[] settings, Type model)
        {
            var image = Images.Image(uid, codeplug, settings);

            var config = DeviceConfiguration.Parse(image, 0);

            Assert.IsType(model, config);
            Assert.Equal(uid, config.DeviceInformation.DeviceUid);
            Assert.Equal(codeplug, config.DeviceInformation.CodeplugVersion);
            // The firmware and the programming date come from the header Images.Image writes.
            Assert.Equal(new SwiftVersion(4, 6, 16), config.DeviceInformation.FirmwareId);
            Assert.Equal(Images.Programmed, config.DeviceInformation.LastProgrammedDate);

            var rendered = Render(config);
            // Everything but the programming date, which is the time of the write.
            Assert.Equal(image.Take(Images.DateOffset), rendered.Take(Images.DateOffset));
            Assert.Equal(image.Skip(Images.HeaderLength), rendered.Skip(Images.HeaderLength));
            var written = DeviceConfiguration.Parse(rendered, 0).DeviceInformation.LastProgrammedDate;
            // The rewritten date is the current UTC time, within a minute.
            Assert.True(Math.Abs((written - DateTime.UtcNow).TotalMinutes) < 1);
        }

        [Theory]
        [InlineData(SwiftDeviceID.stm32Swift, 1u, 0)]            // a device type with no settings model
        [InlineData(SwiftDeviceID.stm32IpUsbGate, 3u, 0)]        // a codeplug version its type lacks
        [InlineData(SwiftDeviceID.stm32IpUsbGate, 6u, 40)]       // settings cut short
        public void A_device_without_a_readable_model_gives_the_placeholder(SwiftDeviceID uid, uint codeplug, int settingsLength)
        {
            // A length of 0 gives an empty settings block for the first two cases.
            var image = Images.Image(uid, codeplug, Dt200Settings.Take(settingsLength).ToArray());

            var config = DeviceConfiguration.Parse(image, 0);

            Assert.IsType<UnknownDeviceConfiguration>(config);
            Assert.Equal(uid, config.DeviceInformation.DeviceUid);
            // The placeholder renders the header only.
            Assert.Equal(Images.HeaderLength, Render(config).Length);
        }

        [Fact]
        public void Copy_carries_the_settings_to_another_configuration_of_the_group()
        {
            var source = DeviceConfiguration.Parse(Images.Image(SwiftDeviceID.stm32IpUsbGate, 6, Dt200Settings), 0);
            var targetNetwork = Images.Network("172.16.0.1", "255.255.0.0", "0A:0B:0C:0D:0E:0F", "172.16.5.6");
            var target = DeviceConfiguration.Parse(Images.Image(SwiftDeviceID.stm32IpUsbGate, 6,
                Images.Dt200V6Settings("target", targetNetwork,
                    Images.DigitalGatePins(Images.UnassignedPin, Images.UnassignedPin), Images.Serial9600Disabled)), 0);

            target.Copy(source);

            // The target keeps its own password and MAC address; addresses, pins and the serial
            // port come from the source.
            var expected = Images.Dt200V6Settings("target",
                Images.Network("192.168.1.1", "255.255.255.0", "0A:0B:0C:0D:0E:0F", "192.168.1.10"),
                Images.DigitalGatePins(Images.InputPin, Images.OutputPin), Images.Serial115200Enabled);
            // Compared past the header only.
            Assert.Equal(expected, Render(target).Skip(Images.HeaderLength));
        }

        [Fact]
        public void A_configuration_saved_as_xml_loads_back_as_the_same_configuration()
        {
            var settings = dt200Settings("");
            var config = DeviceConfiguration.Parse(Images.Image(SwiftDeviceID.stm32IpUsbGate, 6, settings), 0);
            // A serializer of the base type still loads the DT200 model, as asserted below.
            var serializer = new XmlSerializer(typeof(DeviceConfiguration));
            var xml = new StringWriter();
            serializer.Serialize(xml, config);

            var loaded = (DeviceConfiguration)new XmlSerializer(typeof(DeviceConfiguration)).Deserialize(new StringReader(xml.ToString()));

            Assert.IsType<Dt200DeviceConfigurationV6>(loaded);
            Assert.Equal(SwiftDeviceID.stm32IpUsbGate, loaded.DeviceInformation.DeviceUid);
            Assert.Equal(6u, loaded.DeviceInformation.CodeplugVersion);
            Assert.Equal(new SwiftVersion(4, 6, 16), loaded.DeviceInformation.FirmwareId);
            Assert.Equal(Images.Programmed, loaded.DeviceInformation.LastProgrammedDate);
            Assert.Equal(settings, Render(loaded).Skip(Images.HeaderLength));
        }

        [Fact]
        public void A_password_that_fills_the_whole_field_is_kept()
        {
            // 16 characters, the whole field by the test's name. It must come back unshortened and
            // render unchanged.
            var settings = dt200Settings("0123456789abcdef");

            var config = DeviceConfiguration.Parse(Images.Image(SwiftDeviceID.stm32IpUsbGate, 6, settings), 0);

            Assert.Equal("0123456789abcdef", config.SecuritySettings.Password);
            Assert.Equal(settings, Render(config).Skip(Images.HeaderLength));
        }

        [Fact]
        public void Render_refuses_a_gateway_outside_the_local_network()
        {
            var config = DeviceConfiguration.Parse(Images.Image(SwiftDeviceID.stm32IpUsbGate, 6, Dt200Settings), 0);
            config.NetworkSettings.GateIp = "10.0.0.1";

            Assert.Throws<SwiftDeviceConfigurationArgumentException>(() => Render(config));
        }
    }
}
