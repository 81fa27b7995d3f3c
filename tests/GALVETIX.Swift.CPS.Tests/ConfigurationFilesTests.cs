using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// A device tab saved as a .swr file and opened again, through the calls the main window makes
    /// (HelpLoadXML.SavesSwr; then ReadSettingsToXElement, ReadDevice and ReadEl).
    /// </summary>
    public class ConfigurationFilesTests : IDisposable
    {
        /// <summary>
        /// The name is unique per instance. Dispose deletes the file only if the save got far
        /// enough to create it.
        /// </summary>
        private readonly string m_file = Path.Combine(Path.GetTempPath(), "cps-" + Guid.NewGuid().ToString("N") + ".swr");

        public void Dispose()
        {
            if (File.Exists(m_file))
                File.Delete(m_file);
        }

        private static byte[] hex(string text)
        {
            text = text.Replace(" ", "");
            // Spaces are ignored and each pair of hex digits becomes one byte. A lone trailing
            // digit is dropped.
            return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// The configuration a DT200 (codeplug 6) answers with: header, security (20 bytes), network
        /// (gateway, mask, MAC, address), eight pins, serial port.
        /// </summary>
        private static DeviceConfiguration dt200Configuration()
        {
            var block = new MemoryStream();
            // Header: device id byte, firmware 0x040610 as a varint (the 4.6.16 used below),
            // codeplug 6, then the packed date.
            block.WriteByte((byte)SwiftDeviceID.SWIFT_DT200);
            SwiftFormatter.PackU32var(block, 0x040610);
            SwiftFormatter.WriteLeUInt32(block, 6);
            SwiftFormatter.WriteLeUInt32(block, SwiftFormatter.DateTimeToInt(new DateTime(2020, 5, 6)));
            // The security block is 20 zero bytes.
            block.Write(new byte[20], 0, 20);
            byte[] settings = hex("00 C0A80101 FFFFFF00 001122334455 C0A8010A 00"
                + "2020 4602 4F05 B81C" + "A088 3301 8401 2000" + string.Concat(Enumerable.Repeat("0040 4602 4F05 B81C", 6))
                + "0401 F401 01 00 0001");
            block.Write(settings, 0, settings.Length);
            // The configuration is parsed from offset 0 of the assembled block.
            return DeviceConfiguration.Parse(block.ToArray(), 0);
        }

        [Fact]
        public void SavedSwrOpensAgainWithTheDeviceItsConfigurationAndEventLogic()
        {
            SwiftDevice device = SwiftDevice.Create(new SwiftDeviceInfo
            {
                DeviceUid = SwiftDeviceID.SWIFT_DT200,
                FirmwareId = new SwiftVersion(4, 6, 16),
                SerialNumber = new byte[] { 0x0A, 0x0B, 0x0C }
            });
            device.Configuration = dt200Configuration();
            // What the network page and the regions page would have changed.
            device.Configuration.NetworkSettings.LocalIp = "192.168.1.20";
            var logic = new SwiftElConfiguration();
            logic.RadialRegions.Add(new SwiftElRadialRegion { Name = "Depot", CenterPoint = new SwiftGeoPoint(55.75, 37.61), Radius = 0.5 });

            HelpLoadXML.SavesSwr(m_file, logic, device, SwiftElConfiguration.CreateConfiguratorInfo());

            XDocument xml = HelpLoadXML.ReadSettingsToXElement(m_file);
            SwiftDevice opened = HelpLoadXML.ReadDevice(xml);
            SwiftElConfiguration openedLogic = HelpLoadXML.ReadEl(xml);

            // The exact types are compared, so reading must rebuild the same device and
            // configuration classes, not only non-null ones.
            Assert.IsType(device.GetType(), opened);
            Assert.Equal(device.DeviceInfo.SerialNumber, opened.DeviceInfo.SerialNumber);
            Assert.IsType(device.Configuration.GetType(), opened.Configuration);
            Assert.Equal("192.168.1.20", opened.Configuration.NetworkSettings.LocalIp);
            // The pin profiles are compared as a sequence, so their order must survive the save.
            Assert.Equal(device.Configuration.GpioSettings.Pios.Select(p => p.PioProfile), opened.Configuration.GpioSettings.Pios.Select(p => p.PioProfile));
            Assert.Equal(device.Configuration.RS232Settings.BaudRate, opened.Configuration.RS232Settings.BaudRate);
            Assert.Equal("Depot", openedLogic.RadialRegions.Single().Name);
        }
    }
}
