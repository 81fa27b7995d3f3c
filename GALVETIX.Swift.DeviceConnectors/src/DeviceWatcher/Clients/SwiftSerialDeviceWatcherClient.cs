using GALVETIX.Swift.DeviceConnectors.Core;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients
{
    /// <summary>
    /// Class repesents the Serial Port implementation of <see cref="SwiftDeviceWatcherClient"/> object.    
    /// </summary>
    public class SwiftSerialDeviceWatcherClient : SwiftDeviceWatcherClient
    {
        /// <summary>
        /// Initializes an instance of <see cref="SwiftSerialDeviceWatcherClient"/> class.
        /// </summary>
        /// <param name="localIf">Specified Serial Port interface which is used by the client.</param>
        public SwiftSerialDeviceWatcherClient(SwiftSerialInterface localIf)
            : base(localIf)
        {
            // Same 256 message size as the HID watcher. Probing always uses 115200 bps.
            m_maxMessageSize = 256;
            Connector = new SwiftSerialConnector(localIf, SwiftSerialConnector.Baudrates.Bps115200);
            // A 200 ms timeout keeps a port with no device on it from delaying the scan.
            Connector.TimeOut = 200;
        }
    }
}
