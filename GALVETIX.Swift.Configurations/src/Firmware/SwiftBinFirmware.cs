using GALVETIX.Swift.Configurations.Models;

namespace GALVETIX.Swift.Configurations.Firmware
{
    /// <summary>
    /// A binary image written to flash as it stands. It begins with the identity record of the
    /// configuration block (device type, packed firmware version, codeplug version, date), so a
    /// device in DFU mode can name its application from the first block of flash.
    /// </summary>
    public class SwiftBinFirmware : SwiftFirmware
    {
        private readonly byte[] m_image;

        public SwiftBinFirmware(byte[] image)
        {
            m_image = image;
            DeviceInformation = GetDeviceInformation(image);
        }

        protected override byte[] Image()
        {
            return m_image;
        }

        /// <summary>
        /// Reads the identity record at the start of an image, or of the first block read back
        /// from flash.
        /// </summary>
        public static DeviceInformation GetDeviceInformation(byte[] image)
        {
            var index = 0;
            return DeviceInformation.Parse(image, ref index);
        }
    }
}
