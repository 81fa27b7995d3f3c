/*
 * Tracker client for the Ob model, set up like the Gob client. It uses XCMP over TCP to the gate
 * on the XCMP port and a 512-byte maximum message size. Its external memory starts at 0x10000 and
 * is 8257536 bytes long. Open runs the FleetSyncV2 XCMP Connect after the base Open.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.Ftp;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Trackers
{
	//
	// Summary:
	//     Swift Tracker Ob Implementation class
	public class SwiftObTrackerClient : SwiftTrackerClient
	{
		protected override uint ExtMemSize { get { return 8257536; }	}
		protected override uint ExtMemStartAddr { get { return 0x00010000; } }

		public SwiftObTrackerClient(SwiftIpGateInterface localIf)
			: base(localIf)
		{
			var sgif = localIf as SwiftIpGateInterface;
			var remoteep = new SwiftIpEndPoint(sgif.GateAddress, SwiftXcmpConnector.XcmpUdpPort);
			var tcpConnector = new SwiftTcpConnector(sgif, remoteep);
			Connector = new SwiftXcmpConnector(tcpConnector);
			m_maxMessageSize = 512;
		}

		public override bool Open()
		{
			if (!base.Open())
				return false;
			var xcmpConnector = Connector as SwiftXcmpConnector;
			// The result of the XCMP Connect becomes the result of Open.
			return xcmpConnector.Connect(XnlDeviceTypes.FleetSyncV2);
		}
	}
}
