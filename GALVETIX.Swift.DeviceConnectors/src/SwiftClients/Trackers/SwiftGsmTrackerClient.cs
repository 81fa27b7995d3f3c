/*
 * Tracker client for the GSM model over a 115200 bps serial connector with a 3500 ms reply timeout
 * and a 512-byte maximum message size. Its external memory window runs from address 0 for 8323072
 * bytes, which also ends at 0x7F0000. It needs no extra open handshake.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.Messages.SwiftV1;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Trackers
{
	//
	// Summary:
	//     Swift Tracker Gsm Implementation class IConfigurationSwiftClient
	public class SwiftGsmTrackerClient : SwiftTrackerClient, IConfigurationSwiftClient
	{
		protected override uint ExtMemSize { get { return 8323072; } }
		protected override uint ExtMemStartAddr { get { return 0x00000000; } }

		public SwiftGsmTrackerClient(SwiftSerialInterface localIf)
			: base(localIf)
		{
			Connector = new SwiftSerialConnector(localIf, SwiftSerialConnector.Baudrates.Bps115200);
			// At 3500 ms, this is the longest reply timeout among the tracker clients shown.
			Connector.TimeOut = 3500;
			m_maxMessageSize = 512;
		}
	}
}
