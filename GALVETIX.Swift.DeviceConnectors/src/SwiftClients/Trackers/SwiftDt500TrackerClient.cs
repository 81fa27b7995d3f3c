using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.Messages.SwiftV1;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Trackers
{
	/// <summary>
	/// Swift Swift Tracker Dt500 Implementation class IConfigurationSwiftClient
	/// </summary>
	public class SwiftDt500TrackerClient : SwiftTrackerClient, IConfigurationSwiftClient
	{
		/// <summary>
		/// Size of external memory in bytes: 8323072 = 127 × 65536.
		/// </summary>
		protected override uint ExtMemSize { get { return 8323072; } }
		protected override uint ExtMemStartAddr { get { return 0; } }



		//
		// Summary:
		//     Initializes a new instance of the GALVETIX.Swift.DeviceConnectors.SwiftClients.Trackers.SwiftDt500TrackerClient
		//     class that uses the specified local interface (SwiftSerialInterface).
		//
		// Parameters:
		//   localIf:
		//     Swift serial interface
		public SwiftDt500TrackerClient(SwiftSerialInterface localIf)
			: base(localIf)
		{
			Connector = new SwiftSerialConnector(localIf, SwiftSerialConnector.Baudrates.Bps115200);
			// Reply timeout for this device; Request waits this long before giving up.
			Connector.TimeOut = 2100;
			m_maxMessageSize = 512;
		}

		//
		// Summary:
		//     Resets the system.
		//
		// Returns:
		//   true if the reset request was sent, otherwise false.
		public override bool SystemReset()
		{
			var message = new SwiftDeviceSystemResetRequest();
			return Send(message);
		}
	}
}
