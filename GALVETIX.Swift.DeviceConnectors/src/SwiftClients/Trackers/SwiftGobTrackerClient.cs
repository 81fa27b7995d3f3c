/*
 * Tracker client for the Gob model, reached over TCP through an IP gate with XCMP layered on top
 * and a 512-byte maximum message size. Its external memory window starts at 0x10000 and is 8257536
 * bytes long, so reads end at 0x7F0000. Open adds the XCMP Connect as a FleetSyncV2 device.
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
	//     Swift Tracker Gob Implementation class
	public class SwiftGobTrackerClient : SwiftTrackerClient
	{
		protected override uint ExtMemSize { get { return 8257536; } }
		protected override uint ExtMemStartAddr { get { return 0x00010000; } }

		public SwiftGobTrackerClient(SwiftIpGateInterface localIf)
			: base(localIf)
		{
			var sgif = localIf as SwiftIpGateInterface;
			var remoteep = new SwiftIpEndPoint(sgif.GateAddress, SwiftXcmpConnector.XcmpUdpPort);
			var tcpConnector = new SwiftTcpConnector(sgif, remoteep);
			Connector = new SwiftXcmpConnector(tcpConnector);
			m_maxMessageSize = 512;
		}

		/// <summary>
		/// Fails when either the base Open or the FleetSyncV2 XCMP Connect fails. The connect step
		/// needs the base to be open.
		/// </summary>
		public override bool Open()
		{
			if (!base.Open())
				return false;
			var xcmpConnector = Connector as SwiftXcmpConnector;
			if (!xcmpConnector.Connect(XnlDeviceTypes.FleetSyncV2))
				return false;
			return true;
		}
	}
}
