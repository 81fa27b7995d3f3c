/*
 * Detection client for a device reached over CAI through an XCMP UDP connector built from
 * ConnectOver. Requests go to the target address, on port 4004 when the target port is 0, with one
 * retry, 400-byte messages and a 20000 timeout.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
	internal class SwiftXcmpCaiDeviceDetectClient : SwiftRemoteClient
	{

		#region cTor

        internal SwiftXcmpCaiDeviceDetectClient(SwiftXcmpUdpConnector connector, SwiftIpRemoteConnection target)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 400;
            TimeOut = 20000;
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != 0 ? target.Port : (ushort)4004);
        }

        #endregion
        
        #region External

        public static ClientBase Create(SwiftCaiConnection connection)
        {
            var connector = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            // Returns null when ConnectOver does not yield a UDP connector.
            return (connector == null) ? null : new SwiftXcmpCaiDeviceDetectClient(connector, connection.Target);
        }

        #endregion
    }
}
