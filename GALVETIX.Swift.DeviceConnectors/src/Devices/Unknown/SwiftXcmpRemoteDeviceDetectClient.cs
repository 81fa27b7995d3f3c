/*
 * Detection client for a remote IP device over an XCMP UDP connector. The connector targets the
 * given address, while DeviceRoute is fixed to IPAddress.Any on port 8002, with one retry,
 * 256-byte messages and a 200 timeout.
 */
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
    internal class SwiftXcmpRemoteDeviceDetectClient : SwiftRemoteClient
    {
        #region cTor

        internal SwiftXcmpRemoteDeviceDetectClient(SwiftXcmpUdpConnector connector)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 256;
            TimeOut = 200;
            DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, 8002);
        }

        #endregion

        #region External

        public static ClientBase Create(SwiftIpRemoteConnection connection)
        {
            var port = connection.Port;
            // Port 0 becomes 8002 in a new connection used to create the connector. The result is
            // null when that connector is not an XCMP UDP connector.
            if (port == 0)
            {
                port = 8002;
            }
            var connector = SwiftConnector.Create(new SwiftIpRemoteConnection(connection.Address, port)) as SwiftXcmpUdpConnector;
            return (connector == null) ? null : new SwiftXcmpRemoteDeviceDetectClient(connector);
        }

        #endregion
    }
}
