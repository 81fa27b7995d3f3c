/*
 * Detection client for an NRF connection. The XCMP UDP connector comes from ConnectOver, and
 * requests are routed to IPAddress.Any on port 44004 with one retry, 512-byte messages and a 500
 * timeout.
 */
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
	internal class SwiftXcmpNrfDeviceDetectClient : SwiftRemoteClient
	{
		#region cTor

        internal SwiftXcmpNrfDeviceDetectClient(SwiftXcmpUdpConnector connector, SwiftNrfConnection nrfIf)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 512;
            TimeOut = 500;          
            DeviceRoute = new SwiftIpRemoteConnection(IPAddress.Any, 44004);
        }

        #endregion
        
        #region External

        public static SwiftXcmpNrfDeviceDetectClient Create(SwiftNrfConnection connection)
        {
            var connector = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            // Returns null when ConnectOver yields no UDP connector.
            return (connector == null) ? null : new SwiftXcmpNrfDeviceDetectClient(connector, connection);
        }

        #endregion
    }
}
