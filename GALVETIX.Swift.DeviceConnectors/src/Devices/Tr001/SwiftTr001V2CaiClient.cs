/*
 * Serves a Tr001 V2 device as a RoIP client over an XCMP UDP connector. The base is given 400 and
 * 3500, and the route's port falls back to a default when unset. No operations are overridden.
 */
#region Using

using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

#endregion

namespace GALVETIX.Swift.DeviceConnectors.Devices.Tr001
{
    public class SwiftTr001V2CaiClient
        : SwiftRoIpClient
    {
        public SwiftTr001V2CaiClient(SwiftXcmpUdpConnector xcmp, SwiftIpRemoteConnection target)
            : base(xcmp, 400, 3500)
        {
            // A target port of 0 becomes 4004; any other port is kept.
            DeviceRoute = new SwiftIpRemoteConnection(target.Address, target.Port != default(ushort) ? target.Port : (ushort)4004);
        }
        
        #region Static Members

        /// <summary>
        /// The result is typed as ClientBase. It is null unless ConnectOver yields a
        /// SwiftXcmpUdpConnector.
        /// </summary>
        public static ClientBase Create(SwiftCaiConnection connection)
        {
            var xcmpUdpConn = SwiftConnector.Create(connection.ConnectOver) as SwiftXcmpUdpConnector;
            if (xcmpUdpConn != null)
            {
                return new SwiftTr001V2CaiClient(xcmpUdpConn, connection.Target);
            }
            return null;
        }

        #endregion
    }
}
