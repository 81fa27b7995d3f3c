using GALVETIX.Swift.DeviceConnectors.Core;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients
{
    /// <summary>
    /// Class repesents the HID implementation of <see cref="SwiftDeviceWatcherClient"/> object.    
    /// </summary>
    public class SwiftHidDeviceWatcherClient : SwiftDeviceWatcherClient
    {
        /// <summary>
        /// Initializes an instance of <see cref="SwiftHidDeviceWatcherClient"/> class.
        /// </summary>
        /// <param name="localIf">Specified HID interface which is used by the client.</param>
        public SwiftHidDeviceWatcherClient(SwiftHidInterface localIf)
            : base(localIf)
        {
            // The HID report payload limit sets this size. A larger value would not fit one
            // report.
            m_maxMessageSize = 256; // must be equal to HostHid.StartReport.MaxPayLoadSize
            Connector = new SwiftHidConnector(localIf);
            // A short 200 ms timeout keeps a silent HID device from stalling enumeration.
            Connector.TimeOut = 200;
        }
    }
}
