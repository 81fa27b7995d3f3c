/*
 * Builds the right agent or Dt200 client for a connected device, picking the transport from how
 * the device is attached. The static factories on the abstract bases look at IsRemote and the
 * concrete connection interface type. A local device gets a HID connector with a 1500 ms timeout.
 * A remote device gets an XCMP connector layered over UDP to the gate address, with a 300 ms
 * timeout. Every concrete client sets a 1028-byte maximum message size. The XCMP variants must run
 * the extra Connect handshake in Open, after the base Open succeeds, before any request is sent.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.DeviceWatcher;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Agent
{
	//
	// Summary:
	//     Swift Hid Agent Implementation class
	public class SwiftHidAgentClient : SwiftAgentClient
	{
		/// <summary>
		/// The same HID interface goes both to the base client and to the connector, so both work
		/// with one device handle.
		/// </summary>
		public SwiftHidAgentClient(SwiftHidInterface localIf)
			: base(localIf)
		{
			Connector = new SwiftHidConnector(localIf);
			Connector.TimeOut = 1500;
			m_maxMessageSize = 1028;
		}
	}

	//
	// Summary:
	//     Swift Hid Dt200 Implementation class IConfigurationSwiftClient
	public class SwiftHidDt200Client : SwiftDt200Client
	{
		public SwiftHidDt200Client(SwiftHidInterface localIf)
			: base(localIf)
		{
			Connector = new SwiftHidConnector(localIf);
			Connector.TimeOut = 1500;
			m_maxMessageSize = 1028;
		}
	}

	//
	// Summary:
	//     Swift Xcmp Agent Implementation class
	public class SwiftXcmpAgentClient : SwiftAgentClient
	{
		/// <summary>
		/// The base gets a fresh SwiftMultilockedInterface instead of localIf. localIf only
		/// supplies the gate address and the local side for the UDP connector.
		/// </summary>
		public SwiftXcmpAgentClient(SwiftIpGateInterface localIf)
			: base(new SwiftMultilockedInterface())
		{
			var rep = new SwiftIpEndPoint(localIf.GateAddress, SwiftXcmpConnector.XcmpUdpPort);
			// Replies on UDP must come within 300 ms, which is much shorter than the 1500 ms used
			// for HID.
			var connector = new SwiftXcmpConnector(new SwiftUdpConnector(localIf, rep) { TimeOut = 300 });
			Connector = connector;
			m_maxMessageSize = 1028;
		}

		/// <summary>
		/// Order matters here: the base Open has to succeed first, and only then does the XCMP
		/// Connect register this client as a device-operation client on any local address at the
		/// XCMP port. If either step fails, the result is false. A connector that is not XCMP skips
		/// the handshake.
		/// </summary>
		public override bool Open()
		{
			if (!base.Open())
				return false;
			var xcmpConnector = Connector as SwiftXcmpConnector;
			if (xcmpConnector != null)
				if (!xcmpConnector.Connect((byte)XcmpXncdpMessage.EQuiment_TYPE_DEVICE_OPERATION_CLIENT, System.Net.IPAddress.Any, SwiftXcmpConnector.XcmpUdpPort))
					return false;
			return true;
		}
	}

	//
	// Summary:
	//     Swift Xcmp Dt200 Client implements IConfigurationSwiftClient
	public class SwiftXcmpDt200Client : SwiftDt200Client
	{
		/// <summary>
		/// Built the same way as SwiftXcmpAgentClient: a multilocked base interface and XCMP over
		/// UDP to the gate on the XCMP port with a 300 ms timeout.
		/// </summary>
		public SwiftXcmpDt200Client(SwiftIpGateInterface localIf)
			: base(new SwiftMultilockedInterface())
		{
			var rep = new SwiftIpEndPoint(localIf.GateAddress, SwiftXcmpConnector.XcmpUdpPort);
			var connector = new SwiftXcmpConnector(new SwiftUdpConnector(localIf, rep) { TimeOut = 300 });
			Connector = connector;
			m_maxMessageSize = 1028;
		}

		/// <summary>
		/// Same two-step open as the XCMP agent client: base Open, then the XCMP Connect handshake
		/// as a device-operation client.
		/// </summary>
		public override bool Open()
		{
			if (!base.Open())
				return false;
			var xcmpConnector = Connector as SwiftXcmpConnector;
			if (xcmpConnector != null)
				if (!xcmpConnector.Connect((byte)XcmpXncdpMessage.EQuiment_TYPE_DEVICE_OPERATION_CLIENT, System.Net.IPAddress.Any, SwiftXcmpConnector.XcmpUdpPort))
					return false;
			return true;
		}
	}

	//
	// Summary:
	//     Swift Base Agent Implementation class
	public abstract class SwiftAgentClient : SwiftV3Client, IConfigurationSwiftClient
	{
		protected SwiftAgentClient(SwiftInterface localIf)
			: base(localIf)
		{ }

		/// <summary>
		/// Returns null when the interface type does not fit the location. For example, a remote
		/// device whose interface is not a SwiftIpGateInterface falls through both branches.
		/// </summary>
		public static SwiftAgentClient CreateAgentClient(ConnectedDeviceInfo connectedDevice)
		{
			if (connectedDevice.IsRemote)
			{
				var xcmpClient = connectedDevice.ConnectionInterface as SwiftIpGateInterface;
				if (xcmpClient != null)
					return new SwiftXcmpAgentClient(xcmpClient);
			}
			else
			{
				var hidClient = connectedDevice.ConnectionInterface as SwiftHidInterface;
				if (hidClient != null)
					return new SwiftHidAgentClient(hidClient);
			}
			return null;
		}
	}
	//
	// Summary:
	//     Swift Base Dt200 Client implements IConfigurationSwiftClient
	public abstract class SwiftDt200Client : SwiftV3Client, IConfigurationSwiftClient
	{
		protected SwiftDt200Client(SwiftInterface localIf)
			: base(localIf)
		{ }

		/// <summary>
		/// Same selection as CreateAgentClient. Remote with an IP gate interface gives XCMP, local
		/// with a HID interface gives HID, and any other case gives null.
		/// </summary>
		public static SwiftDt200Client CreateDt200Client(ConnectedDeviceInfo connectedDevice)
		{
			if (connectedDevice.IsRemote)
			{
				var xcmpClient = connectedDevice.ConnectionInterface as SwiftIpGateInterface;
				if (xcmpClient != null)
					return new SwiftXcmpDt200Client(xcmpClient);
			}
			else
			{
				var hidClient = connectedDevice.ConnectionInterface as SwiftHidInterface;
				if (hidClient != null)
					return new SwiftHidDt200Client(hidClient);
			}
			return null;
		}
	}
}
