/*
 * Formats a device's serial-number bytes as an uppercase hex string with no separators, and
 * returns an empty string when the serial is null.
 */
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices
{
    internal class DefaultSerialNumberProvider
    {
        internal DefaultSerialNumberProvider( SwiftDeviceInfo deviceInfo )
        {
            m_deviceInfo = deviceInfo;
        }

        internal virtual string GetSerialString()
        {
            if ( m_deviceInfo.SerialNumber == null )
            {
                return string.Empty;
            }

            // BitConverter gives "01-AB" for bytes {0x01, 0xAB}, and removing the dashes leaves
            // "01AB"; an empty array gives "".
            return System.BitConverter.ToString( m_deviceInfo.SerialNumber ).Replace( "-", string.Empty );
        }

        private readonly SwiftDeviceInfo m_deviceInfo;
    }
}
