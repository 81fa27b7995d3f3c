/*
 * Probes a local RNDIS IP link over an XCMP TCP connector, looking for a non-IP peripheral route
 * rather than an option board. Open succeeds only if the base open works and such a route exists,
 * and that route becomes DeviceRoute.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
	internal class SwiftRndisNonIpDeviceDetectClient : SwiftRemoteClient
	{
        #region cTor

        public SwiftRndisNonIpDeviceDetectClient(SwiftXcmpTcpConnector connector)
            : base(connector)
        {
            RequestRetries = 1;
            MaxMessageSize = 256;
            TimeOut = 200;
        }

		#endregion

        #region Overrides

        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }
            var xcmpConnector = (SwiftXcmpTcpConnector)Connector;
            // A null route makes Open return false even though the base connection was opened.
            DeviceRoute = xcmpConnector.GetRoute(XnlDeviceTypes.NonIpPeripheral);
            return DeviceRoute != null;
        }

        #endregion

        #region External

        public static SwiftRndisNonIpDeviceDetectClient Create(SwiftIpLocalConnection connection)
        {
            // Port 0 becomes 8002 in a new connection object. The result is null when the created
            // connector is not an XCMP TCP connector.
            var port = connection.Port;
            if (port == 0)
            {
                port = 8002;
            }
            var connector = SwiftConnector.Create(new SwiftIpLocalConnection(connection.Address, port)) as SwiftXcmpTcpConnector;
            return connector == null ? null : new SwiftRndisNonIpDeviceDetectClient(connector);
        }

        #endregion
    }
}
