/*
 * Client for IP gate devices reached through an XCMP/XNL connector: it filters incoming traffic by
 * source port, can set a device wide parameter on open, and forwards the connector's local data
 * channel as serial-data events. Outgoing serial data is split into payload-sized chunks sent
 * through LocalSend, while audio frames and XCMP messages go straight to the connector. Open
 * subscribes to the local data and Close unsubscribes, so SerialDataReceived fires only between
 * them.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
	using System;
	using System.Diagnostics;
	using System.Linq;
	using System.Net;
	using GALVETIX.Swift.Backbone;
	using GALVETIX.Swift.Configurations.Firmware;
	using GALVETIX.Swift.DeviceConnectors.Core;
	using GALVETIX.Swift.DeviceConnectors.Exceptions;
	using GALVETIX.Swift.DeviceConnectors.SwiftClients;
	using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
	using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.DeviceDiscovery;
	using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio;
	using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;

	public class SwiftIpGateLanClient : SwiftClient
	{
		public delegate void SerialDataReceivedEventHandler(ClientBase sender, byte[] args);

		public event SerialDataReceivedEventHandler SerialDataReceived;


		public override SwiftConnector Connector => m_xcmpConnector;

		public SwiftIpGateLanClient(ref SwiftIpRemoteConnection connection, int maxMessageSize, int deviceTimeout)
		{
			if (connection == null) throw new ArgumentNullException(nameof(connection));

			// The XNL timeout is fixed at 600 here; the other constructor takes it from the caller
			// and also turns off duplicate-message tracing.
			m_xcmpConnector = SwiftIpGateXcmpConnector.Create(ref connection, 600u);
			MaxMessageSize = maxMessageSize;
			TimeOut = deviceTimeout;
		}

		public SwiftIpGateLanClient(ref SwiftIpRemoteConnection connection, int maxMessageSize, int deviceTimeout, int xnlTimeout)
		{
			if (connection == null) throw new ArgumentNullException(nameof(connection));

			m_xcmpConnector = SwiftIpGateXcmpConnector.Create(ref connection, (uint)xnlTimeout);
			m_xcmpConnector.XnlConnector.TraceDuplicateMessages = false;
			MaxMessageSize = maxMessageSize;
			TimeOut = deviceTimeout;
		}

		public static void SetupConnection(ref SwiftIpRemoteConnection connection)
		{
			// A zero port means none was given, so a copy using port 8002 replaces the caller's
			// connection.
			if (connection.Port == 0)
				connection = connection.Clone(8002);
		}

		private readonly SwiftIpGateXcmpConnector m_xcmpConnector;

		protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
		{
			SwiftIpConnection conn = (SwiftIpConnection)args.Source;
			// Only data from ports 4004, 4069, 44004, 4104 or 20012, or from the any-address on
			// port 8002, reaches the base handler.
			if (!((conn.Port == 4004) || (conn.Port == 4069) || (conn.Port == 44004) || (conn.Port == 4104) || (conn.Port == 20012))
				&& !((conn.Address.Equals(IPAddress.Any)) && (conn.Port == 8002)))
				// filtering bad ports as defined in the ICD section 5.1 and the broadcast address
				return;
			base.ProcessDataReceived(swiftConnector, args);
		}

		public override bool Open()
		{
			if (!base.Open()) return false;

			m_xcmpConnector.LocalDataReceived += ConnectorOnLocalDataReceived;
			// When the connector's options still ask for initialization, the device's RegimeMode
			// wide parameter is set to 1 right after the connection opens.
			if (m_xcmpConnector.Options.InitDevice)
			{
				DeviceWideParameterRequestMessage msg = new DeviceWideParameterRequestMessage
				{
					Function = WideParameterFunctions.Set,
					Field = WideParameterFields.RegimeMode,
					Value = (ushort)1
				};
				m_xcmpConnector.Request(msg);
			}

			return true;
		}

		protected override void Close(CloseReason reason)
		{
			m_xcmpConnector.LocalDataReceived -= ConnectorOnLocalDataReceived;
			base.Close(reason);
		}

		public void Send(XcmpMessage msg)
		{
			m_xcmpConnector.Send(msg);
		}

		private void ConnectorOnLocalDataReceived(SwiftConnector sender, ConnectorDataRecievedEventArgs args)
		{
			SerialDataReceived?.Invoke(this, args.Data);
		}

		public virtual void LocalSend(byte[] data)
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
			if (!IsOpen) throw new SwiftDeviceConnectorNotOpenedException(this);
			m_xcmpConnector.LocalSend(data);
		}

		public virtual void SendDataToSerial(byte[] dataBytes, SwiftProgress progress)
		{
			// Each chunk is at most one payload in size; with a 400-byte payload, 1000 bytes go
			// out as 400, 400 and 200, and progress reports offsets 0, 400 and 800, the start of
			// each chunk. An empty array sends nothing and reports nothing.
			uint maxLength = CalculateMessagePayloadSize();
			for (uint index = 0; index < dataBytes.Length; index += maxLength)
			{
				uint remaining;
				if (index + maxLength <= dataBytes.Length)
				{
					remaining = maxLength;
				}
				else
				{
					remaining = (uint)dataBytes.Length - index;
				}
				byte[] chunk = new byte[remaining];
				Buffer.BlockCopy(dataBytes, (int)index, chunk, 0, (int)remaining);
				LocalSend(chunk);

				progress?.Report(new SwiftProgressEventArgs(dataBytes.Length, index));
			}
		}

		public override void UpdateFirmwareV2(SwiftFirmware firmware, SwiftDevice device, SwiftProgress progress)
		{
			base.UpdateFirmwareV2(firmware, device, progress);

			// The connection is closed once the base update returns, so the client must be opened
			// again before further use.
			Close();
		}

		public static bool TestAvailable(SwiftIpRemoteConnection connection)
		{
			SwiftIpGateLanClient client = null;
			try
			{
				// Only whether Open succeeds matters here; any exception is traced, and every
				// outcome ends with the client closed and close errors ignored.
				client = new SwiftIpGateLanClient(ref connection, int.MaxValue, int.MinValue);
				if (client.Open())
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.TraceInformation(ex.Message);
			}
			finally
			{
				try
				{
					client?.Close();
				}
				catch (Exception)
				{ }
			}
			return false;
		}

		public void SendAudioAmbe(byte[] frame)
		{
			m_xcmpConnector.Send(new XnlAmbeOutAudioMessage(frame));
		}

		public void SendPcmStream(byte[] frame)
		{
			m_xcmpConnector.Send(new XnlAudioOutStreamV1Message(Messages.XnlXcmp.XnlMessageTypes.NiAudioOutPcm, frame));
		}

		public void SendAmbeStream(byte[] frame)
		{
			m_xcmpConnector.Send(new XnlAudioOutStreamV1Message(Messages.XnlXcmp.XnlMessageTypes.NiAudioOutAmbe, frame));
		}

		public void SendAudioPcm(byte[] frame)
		{
			m_xcmpConnector.Send(new XnlAudioOutMessage(frame));
		}
	}
}
