using System.IO;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.Configurations.Firmware
{
    /// <summary>
    /// A firmware image loaded from a file: the device and version it is for, read from the
    /// identity record at the start of the image, and the bytes sent to the device.
    /// </summary>
    public abstract class SwiftFirmware
    {
        public string FileName { get; protected set; }

        public DeviceInformation DeviceInformation { get; protected set; }

        public SwiftDeviceID DeviceUid => DeviceInformation.DeviceUid;

        public SwiftVersion FirmwareId => DeviceInformation.FirmwareId;

        /// <summary>
        /// The image replaces the device's bootloader rather than its application.
        /// </summary>
        public bool IsBootloader { get; protected set; }

        /// <summary>
        /// The image carries a configuration area, which <see cref="RawData"/> fills with the
        /// device's current configuration.
        /// </summary>
        public bool HasCfg => DeviceInformation.CodeplugVersion != 0;

        /// <summary>
        /// The bytes sent to the device: the image, then, when the image carries a configuration
        /// and one is given, that configuration's block.
        /// </summary>
        public byte[] RawData(DeviceConfiguration configuration = null)
        {
            var image = Image();
            if (!HasCfg || configuration == null)
                return image;

            using (var stream = new MemoryStream())
            {
                stream.Write(image, 0, image.Length);
                configuration.Render(stream);
                return stream.ToArray();
            }
        }

        protected abstract byte[] Image();

        /// <summary>
        /// The identity a device running this image reports, with the given serial number.
        /// </summary>
        public SwiftDeviceInfo GetDeviceInfo(byte[] serialNumber)
        {
            return new SwiftDeviceInfo { DeviceUid = DeviceUid, FirmwareId = FirmwareId, SerialNumber = serialNumber };
        }

        /// <summary>
        /// Reads an Intel HEX file (.hex) or a binary image (any other name). Files whose name
        /// contains "bootloader" hold bootloader images.
        /// </summary>
        public static SwiftFirmware Load(string fileName)
        {
            SwiftFirmware firmware = Path.GetExtension(fileName).ToLowerInvariant() == ".hex"
                ? (SwiftFirmware) new SwiftHexFirmware(File.ReadAllLines(fileName))
                : new SwiftBinFirmware(File.ReadAllBytes(fileName));
            firmware.FileName = fileName;
            firmware.IsBootloader = Path.GetFileName(fileName).ToLowerInvariant().Contains("bootloader");
            return firmware;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", DeviceUid, FirmwareId);
        }
    }
}
