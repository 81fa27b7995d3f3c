/*
 * Probes a local RNDIS IP link over an XCMP TCP connector. Opening succeeds only when the
 * connector reports a route to an option board, and that route becomes the DeviceRoute that later
 * requests use.
 */
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Unknown
{
	internal class SwiftRndisDeviceDetectClient : SwiftRemoteClient
	{
        #region cTor

        public SwiftRndisDeviceDetectClient(SwiftXcmpTcpConnector connector)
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
            // Open fails if the base connection fails or no option-board route exists, so a client
            // that returns true has DeviceRoute set.
            if (!base.Open())
            {
                return false;
            }
            var xcmpConnector = (SwiftXcmpTcpConnector)Connector;
            DeviceRoute = xcmpConnector.GetRoute(XnlDeviceTypes.OptionBoard);
            return DeviceRoute != null;
        }

        #endregion

        #region External

        public static ClientBase Create(SwiftIpLocalConnection connection)
        {
            var port = connection.Port;
            // A port of 0 is replaced by 8002 in a new connection object. The connector is created
            // from that object, and null is returned if it is not an XCMP TCP connector.
            if (port == 0)
            {
                port = 8002;
            }
            var connector = SwiftConnector.Create(new SwiftIpLocalConnection(connection.Address, port)) as SwiftXcmpTcpConnector;
            return connector == null ? null : new SwiftRndisDeviceDetectClient(connector);
        }

        #endregion
    }
}
