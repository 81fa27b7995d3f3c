/*
 * Runs the XNL authentication and connection handshake for IP gate devices, then routes incoming
 * messages. Open sends an auth-key version request and waits for its reply, encodes the returned
 * key, and picks a versioned or plain connection request based on the reported version. It then
 * waits for the connection reply, and until Authorized is set, ProcessRecvdData only fills those
 * two awaiters. After that, pings go to the base handler and the audio message types raise
 * AudioReceived.
 */
namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
	using System;
	using System.Diagnostics;
	using System.Linq;
	using GALVETIX.Swift.Backbone;
	using GALVETIX.Swift.DeviceConnectors.Core;
	using GALVETIX.Swift.DeviceConnectors.Exceptions;
	using GALVETIX.Swift.DeviceConnectors.Helpers;
	using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
	using GALVETIX.Swift.Messages.XnlXcmp;
	using GALVETIX.Swift.Messages.XnlXcmp.Messages;

	internal class SwiftIpGateXnlConnector : SwiftXnlConnector
	{
		private ReplyAwaiter<XnlDeviceAuthKeyReplyMessage> m_authAwaiter;
		private ReplyAwaiter<XnlDeviceConnReplyMessage> m_connAwaiter;

		internal SwiftIpGateConnectionOptions Options { get; } = new SwiftIpGateConnectionOptions();

		internal SwiftIpGateXnlConnector(SwiftConnector transportConnector) : base(transportConnector)
		{ }

		internal event XnlAudioReceivedEventHandler AudioReceived;

		public override bool Open()
		{
			if (!base.Open()) return false;

			m_authAwaiter = new ReplyAwaiter<XnlDeviceAuthKeyReplyMessage>($"{this} Authentication wait handle");
			m_connAwaiter = new ReplyAwaiter<XnlDeviceConnReplyMessage>($"{this} connection wait handle");

			// Initiate Authentication key check
			SendTo(new XnlDeviceAuthKeyVersionRequestMessage(), MasterXnlAddress);
			// A missing auth reply within Timeout makes Open return false, whereas a missing
			// connection reply further down throws instead.
			XnlDeviceAuthKeyReplyMessage rcv = m_authAwaiter.WaitOne((int)Timeout); // set reply message from XnlDeviceAuthKeyReplyMessage
			if (rcv == null) return false;
			LocalAddress = rcv.TemporaryAddress;
			Encoding(rcv.AuthKey, AuthKey);
			Options.Version = rcv.Version;

			XnlDeviceConnRequestMessage out_msg;
			// Versions 1 to 3 get the versioned connection request; 0 or anything above 3 gets the
			// plain one.
			if (Options.IsCompatibleVersion)
			{
				out_msg = new XnlDeviceConnVerRequestMessage(AuthKey);
			}
			else
			{
				out_msg = new XnlDeviceConnRequestMessage(AuthKey);
			}
			SendTo(out_msg, MasterXnlAddress);

			// Initiate Connection
			XnlDeviceConnReplyMessage xnl_conn = m_connAwaiter.WaitOne((int)Timeout); // reply message from XnlDeviceConnReplyMessage
			if (xnl_conn == null) throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.DeviceNotResponding);
			// The reply's key is decoded and must match the locally encoded AuthKey byte for byte,
			// along with a success result, or authentication is reported as required.
			byte[] key = new byte[8];
			Decoding(xnl_conn.AuthKey, key);
			if (xnl_conn.ResultCode != XnlResult.Success || !AuthKey.SequenceEqual(key)) throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.AuthenticationRequired);

			// Setup Device info
			TransactionIdBase = xnl_conn.TransactionIdBase;
			LocalAddress = xnl_conn.Address;

			Authorized = true;
			return true;
		}

		/// <inheritdoc />
		protected override void ProcessRecvdData(XnlMessage message)
		{
			// Before authorization only the two handshake replies are accepted and handed to the
			// awaiters that Open is blocked on; anything else is traced and dropped.
			if (!Authorized)
			{
				switch (message.MessageType)
				{
					case XnlMessageTypes.XnlDeviceAuthkeyReply:
						m_authAwaiter.Reply = (XnlDeviceAuthKeyReplyMessage)message;
						break;

					case XnlMessageTypes.XnlDeviceConnReply:
						m_connAwaiter.Reply = (XnlDeviceConnReplyMessage)message;
						break;

					default:
						Trace.TraceWarning("{0} Unauthorized access\n{1}", this, message.Dump());
						break;
				}

				return;
			}

			switch (message.MessageType)
			{
				case XnlMessageTypes.XnlPing:
					base.ProcessRecvdData(message);
					break;

				case XnlMessageTypes.AmbeInAudio:  // Deprecated
				case XnlMessageTypes.AudioInAudio:  // Deprecated
				case XnlMessageTypes.NiAudioInStreamV1:    // Deprecated
				case XnlMessageTypes.NiAudioInPcm:
				case XnlMessageTypes.NiAudioInAmbe:
				{
					AudioReceived?.Invoke(this, message);
				}
					break;

				default:
					Trace.TraceWarning("{0} Unexpected message type '{2}'.\n{1}", this, message.Dump(), message.MessageType);
					break;
			}
		}

		protected override void OnClosing()
		{
			// The awaiters exist only once Open has got past base.Open, hence the null-conditional
			// disposal.
			m_authAwaiter?.Dispose();
			m_connAwaiter?.Dispose();
		}
	}
}
