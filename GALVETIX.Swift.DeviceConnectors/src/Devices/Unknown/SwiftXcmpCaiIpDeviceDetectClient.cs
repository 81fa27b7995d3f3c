/*
 * Detection client for an IP device reached over CAI, using an XCMP UDP connector from
 * ConnectOver. Requests are routed to the target address, with port 4104 when the target port is
 * 0, one retry, 400-byte messages and a 20000 timeout.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
    internal class SwiftXcmpCaiIpDeviceDetectClient : SwiftRemoteClient    
    {
        #region cTor

        internal SwiftXcmpCaiIpDeviceDetectClient(SwiftXcmpUdpConnector connector, SwiftIpRemoteConnection target)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 400;
            TimeOut = 20000;
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != 0 ? target.Port : (ushort)4104);
        }

        #endregion
        
        #region External

        public static ClientBase Create(SwiftCaiConnection connection)
        {
            var connector = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            // Returns null when ConnectOver does not yield a UDP connector.
            return (connector == null) ? null : new SwiftXcmpCaiIpDeviceDetectClient(connector, connection.Target);
        }

        #endregion    
    }
}
