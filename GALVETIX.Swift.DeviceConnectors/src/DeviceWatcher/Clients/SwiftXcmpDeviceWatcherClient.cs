using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients
{
    /// <summary>
    /// Class repesents the XCMP implementation of <see cref="SwiftDeviceWatcherClient"/> object.    
    /// </summary>
    public class SwiftXcmpDeviceWatcherClient : SwiftDeviceWatcherClient
    {
        /// <summary>
        /// Initializes an instance of <see cref="SwiftXcmpDeviceWatcherClient"/> class.
        /// </summary>
        /// <param name="localIf">Specified XCMP interface which is used by the client.</param>
        public SwiftXcmpDeviceWatcherClient(SwiftIpGateInterface localIf)
            : base(localIf)
        {
            m_maxMessageSize = 256;
            SwiftIpGateInterface ic = localIf;
            // The gateway is always reached over TCP on port 8002.
            var ep = new SwiftIpEndPoint(ic.GateAddress, 8002);
            var c = new SwiftTcpConnector(ic, ep);
            Connector = new SwiftXcmpConnector(c);
        }

        /// <summary>
        /// Get device information.
        /// </summary>
        /// <returns>
        /// Returns the <see cref="SwiftDeviceInfo"/> object.
        /// </returns>
        public override SwiftDeviceInfo GetDeviceInfo()
        {
            SwiftDeviceInfo usbSwiftDevice = null;
            SwiftXcmpConnector xcmpConnector = (SwiftXcmpConnector)Connector;

            // First tries to connect as an unspecified device type, then falls back to McsClient;
            // null only if both fail.
            if (!xcmpConnector.Connect(XnlDeviceTypes.Unspecified) && !xcmpConnector.Connect(XnlDeviceTypes.McsClient))
            {
                return null;
            }

            // Device info is read only while the connector reports open. Otherwise the result is
            // null.
            if (xcmpConnector.IsOpen)
            {
                // get device information                
                usbSwiftDevice = base.GetDeviceInfo();
            }

            return usbSwiftDevice;
        }
    }
}
