/*
 * Turns a device's serial-number bytes into text by reading them as ASCII characters, or returns
 * an empty string when the serial is null.
 */
using System.Text;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Devices
{
    internal class StmF2SerialNumberProvider
    {
        internal StmF2SerialNumberProvider( SwiftDeviceInfo deviceInfo )
        {
            m_deviceInfo = deviceInfo;
        }

        internal virtual string GetSerialString()
        {
            if ( m_deviceInfo.SerialNumber == null )
            {
                return string.Empty;
            }

            // Bytes {0x41, 0x42} give "AB", and any byte above 0x7F becomes '?'.
            return Encoding.ASCII.GetString( m_deviceInfo.SerialNumber );
        }

        private readonly SwiftDeviceInfo m_deviceInfo;
    }
}
