using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using System.Net;

namespace GALVETIX.Swift.DeviceConnectors.DeviceWatcher.Clients
{
    /// <summary>
    /// Class repesents the Remote XCMP implementation of <see cref="SwiftDeviceWatcherClient"/> object.
    /// </summary>
    public class SwiftXcmpRemoteDeviceWatcherClient : SwiftDeviceWatcherClient
    {
        /// <summary>
        /// Initializes an instance of <see cref="SwiftXcmpRemoteDeviceWatcherClient"/> class.
        /// </summary>
        /// <param name="remoteIf">Specified XCMP interface which is used by the client.</param>
        public SwiftXcmpRemoteDeviceWatcherClient(SwiftIpGateInterface remoteIf)
            : base(new SwiftMultilockedInterface())
        {
            // Built on a SwiftMultilockedInterface instead of the gateway interface, while the
            // connector itself targets the gateway address.
            m_maxMessageSize = 256;
            SwiftIpGateInterface ic = remoteIf;
            var ep = new SwiftIpEndPoint(ic.GateAddress, 8002);
            var c = new SwiftUdpConnector(ic, ep);
            // UDP gets 300 ms, slightly longer than the 200 ms the local serial and HID probes
            // use.
            c.TimeOut = 300;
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

            // Device info is read only after this connect succeeds. Otherwise the result is null.
            if (xcmpConnector.Connect(255, IPAddress.Any, 8002))
            {
                // get device information                
                usbSwiftDevice = base.GetDeviceInfo();
            }

            return usbSwiftDevice;
        }
    }
}
