/*
 * Connects to an IP gate over UDP and adapts the shared XCMP connector. NSCP messages and audio
 * from the XNL layer are raised as this class's own events instead of going through XCMP
 * processing. The constructor is private. Create first fills in a default port, then, while
 * holding a lock on AllocatedConnectors, reuses any connector the lookup finds for that
 * connection, so callers of one endpoint share an instance. The constructor wires the UDP and XNL
 * layers and derives the XCMP timeouts. Open subscribes to the XNL events before opening the link,
 * and Close removes the audio subscription before the base close.
 */
using System;
using System.Collections.Generic;
using System.Net;
using GALVETIX.Swift.Configurations.Models.Security;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
	public class SwiftIpGateXcmpConnector : SwiftXcmpConnector
	{
		private readonly SwiftIpRemoteConnection m_connection;
		private readonly SwiftIpGateXnlConnector m_xnlConnector;

		public event XnlAudioReceivedEventHandler AudioReceived;
		public event NscpMessageReceivedEventHandler NscpMessageReceived;

		public override SwiftConnection Connection
		{
			get { return m_connection; }
		}

		protected internal override SwiftXnlConnector XnlConnector
		{
			get { return m_xnlConnector; }
		}

		internal SwiftIpGateConnectionOptions Options
		{
			get { return m_xnlConnector.Options; }
		}

		private SwiftIpGateXcmpConnector(SwiftIpRemoteConnection endPoint, uint xnlTimeout)
		{
			if (endPoint == null)
			{
				throw new ArgumentNullException("endPoint");
			}
			if (endPoint.Address.Equals(IPAddress.Any) || endPoint.Address.Equals(IPAddress.None))
			{
				throw new ArgumentOutOfRangeException("endPoint", endPoint, "Socket can not be connected to Any or Broadcast");
			}
			// Create substitutes a default port first, so this check is reached with 0 only if the
			// constructor is called some other way.
			if (endPoint.Port == 0)
			{
				throw new ArgumentOutOfRangeException("endPoint", endPoint, "Port can not be 0.");
			}

			m_connection = endPoint;

			var connection = new SwiftUdpConnector(endPoint);
			m_xnlConnector = new SwiftIpGateXnlConnector(connection);

			// Delta is set only for a non-empty key string. Otherwise it keeps the XNL connector's
			// own value.
			if (!string.IsNullOrEmpty(endPoint.KeyString))
			{
				m_xnlConnector.Delta = IpGateSecuritySettings.Encipher(endPoint.KeyString);
			}

			m_xnlConnector.Retries = 5;
			m_xnlConnector.Timeout = xnlTimeout;

			// Both timeouts scale with the XNL timeout. For xnlTimeout 1000, TimeOut is 1000 × 5
			// retries = 5000 and HandshakeTimeOut is 1000 × 5 = 5000. The handshake factor is a
			// literal and does not follow Retries.
			TimeOut = (int)m_xnlConnector.Timeout * m_xnlConnector.Retries;
			HandshakeTimeOut = (int)m_xnlConnector.Timeout * 5;
		}

		protected override bool Open()
		{
			// The master XNL address is set to 255 on every open, and each open starts a new,
			// empty sessions dictionary.
			m_xnlConnector.MasterXnlAddress = 255;

			//Create sessions container
			Sessions = new Dictionary<byte, XcmpDataSession>();

			//Subscribe connection events
			m_xnlConnector.Disconnected += XnlConnectorOnDisconnected;
			// Both handlers are attached before the link opens, so data or a disconnect during the
			// open is already handled.
			m_xnlConnector.DataReceived += XnlConnectorOnDataReceived;

			//Open connection
			if (!m_xnlConnector.Open())
			{
				// On failure the result is false, the state is not set to Opened and audio is not
				// subscribed.
				return false;
			}

			// Audio is subscribed only after a successful open. Close detaches it again.
			m_xnlConnector.AudioReceived += XnlConnectorOnAudioReceived;
			ConnectorState = (int)ConnectorStates.Opened;

			return true;
		}

		protected override void XnlConnectorOnDataReceived(object sender, XnlDataMessage xnlDataMessage)
		{
			// NSCP messages return here, so the base XCMP handling never sees them.
			var msg = xnlDataMessage as NscpMessage;
			if (msg != null)
			{
				ProcessNscpMessage(msg);
				return;
			}

			base.XnlConnectorOnDataReceived(sender, xnlDataMessage);
		}

		private void ProcessNscpMessage(NscpMessage message)
		{
			// Unsupported NSCP messages are dropped without raising any event.
			var unsupportedMsg = message as NscpUnsupportedMessage;
			if (unsupportedMsg != null)
			{
				return;
			}
			// The message is raised with this connector as sender. With no subscriber it is
			// dropped.
			if (NscpMessageReceived != null)
			{
				NscpMessageReceived(this, message);
			}
		}

		private void XnlConnectorOnAudioReceived(object sender, XnlMessage message)
		{
			// XNL audio is forwarded unchanged, with this connector as sender.
			if (AudioReceived != null)
			{
				AudioReceived(this, message);
			}
		}

		protected override void Close(CloseReason closeReason)
		{
			// The audio handler is detached before the base close runs.
			m_xnlConnector.AudioReceived -= XnlConnectorOnAudioReceived;
			base.Close(closeReason);
		}

		protected override void ProcessDevinitsMessage(DeviceInitStatusBroadcastMessage devInitStatusMsg)
		{
			//No support for devinits, ip gate sends RDIO connected immediately after connection.
		}

		public static SwiftIpGateXcmpConnector Create(ref SwiftIpRemoteConnection connection, uint xnlTimeout)
		{
			//Use the default port in case the port is not specified
			if (connection.Port == 0)
			{
				// Port 0x1F42 (8002) is used when none is given. Because the parameter is ref, the
				// caller's variable now holds the clone, and the lookup and any new connector use
				// it.
				connection = connection.Clone(0x1F42);
			}

			lock (AllocatedConnectors)
			{
				// The cast throws if the lookup returns a connector of another type. When an
				// existing connector is reused, this call's xnlTimeout is ignored.
				var connector = (SwiftIpGateXcmpConnector)LookupConnecotr(connection);
				if (connector == null)
				{
					connector = new SwiftIpGateXcmpConnector(connection, xnlTimeout);
					// Lookup and add happen under one lock, so concurrent calls for the same
					// endpoint get a single connector.
					AllocatedConnectors.Add(connector);
				}

				return connector;
			}
		}
	}
}
