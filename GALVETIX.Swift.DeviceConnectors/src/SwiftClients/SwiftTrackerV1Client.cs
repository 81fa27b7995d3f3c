/*
 * Request/reply client for older trackers on a 115200 bps serial link. Request stamps each message
 * with a cycling 4-bit id, sends it, and blocks on an AutoResetEvent. The receive callback hands
 * over a reply only when its RequestId matches the pending id. All other parsed messages go to
 * OnDataReceived. Open has to run before Request, because it creates the wait handle. Firmware
 * update is a chain of requests where each device reply gives the offset and key for the next
 * write.
 */
using System;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV1;
using GALVETIX.Swift.Messages.SwiftV1.Messages;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
	public class SwiftTrackerV1Client : ClientBase, IFwUpdateSwiftClient
	{
		/// <summary>
		/// Id of the request awaiting a reply. -1 means none is pending, so an incoming reply is
		/// logged and dropped.
		/// </summary>
		private short m_lastRequest;
		/// <summary>
		/// Filled in by ProcessDataReceived just before it signals m_waitReply, and then returned
		/// by Request.
		/// </summary>
		private RequestMessage m_replyMessage;
		private AutoResetEvent m_waitReply;
		/// <summary>
		/// Last id handed out. NextRequestId keeps it in the range 0 to 15.
		/// </summary>
		private byte m_nextRequestId;

		public const uint MaximumFirmwareVer = 0x0001FFFF;

		public SwiftTrackerV1Client(SwiftSerialInterface localIf)
			: base(localIf)
		{
			MaxMessageSize = 400;
			Connector = new SwiftSerialConnector(localIf, SwiftSerialConnector.Baudrates.Bps115200);
		}

		public override ushort MaxMessageSize { get; }

		public override bool Open()
		{
			if (!base.Open())
				return false;
			// Created here rather than in the constructor, so Request works only after a
			// successful Open.
			m_waitReply = new AutoResetEvent(false);
			return true;
		}

		public override void Close()
		{
			// Marks that no request is pending, so a reply that arrives while closing is not
			// handed to a waiter.
			m_lastRequest = -1;
			base.Close();
			if (m_waitReply != null)
				m_waitReply.Close();
		}

		/// <summary>
		/// Runs on the connector's receive path. It pairs replies with the blocked Request call
		/// through m_lastRequest, m_replyMessage and m_waitReply. Parse errors are traced and
		/// swallowed so the receive path keeps running.
		/// </summary>
		protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
		{
			if (args == null)
			{
				Trace.TraceError("Message is null " + swiftConnector);
				return;
			}
			try
			{
				var message = SwiftMessage.CreateMessage(args.Data);
				var message1 = message as RequestMessage;
				if (message1 != null)
				{
					if (m_lastRequest != -1)
					{
						// A reply with a different id is only logged, and the waiting Request then
						// runs into its timeout.
						if (message1.RequestId == m_lastRequest)
						{
							m_replyMessage = message1;
							m_waitReply.Set();
						}
						else
						{
							Trace.TraceWarning("Request: " + Environment.NewLine + m_lastRequest + Environment.NewLine + "Reply: " + Environment.NewLine + message1.Dump());
						}
					}
					else
					{
						Trace.TraceWarning("Reply without request. " + Environment.NewLine + message1.Dump());
					}
				}
				else if (message != null)
				{
					OnDataReceived(message);
				}
				else
				{
					Trace.TraceError("Unknown Message. " + Environment.NewLine + args.Dump());
				}
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.ToString());
			}
		}

		/// <summary>
		/// Only one request can be outstanding at a time, because a single m_lastRequest and reply
		/// slot are shared. A short send is traced, but the method still waits. On a timeout it
		/// returns null and clears the pending id, so a late reply counts as one without a request.
		/// </summary>
		public RequestMessage Request(RequestMessage request)
		{
			request.MessageId = NextRequestId();
			m_lastRequest = request.MessageId;
			var bytes = request.Render();
			if (Send(bytes) != bytes.Length)
				Trace.TraceError(this + ".Send() return error.");
			// Waits for Connector.TimeOut milliseconds.
			if (!m_waitReply.WaitOne(Connector.TimeOut))
			{
				Trace.TraceWarning("Reply [" + m_lastRequest + "] time out. " + Connector);
				m_lastRequest = -1;
				return null;
			}
			return m_replyMessage;
		}

		/// <summary>
		/// Opens a write session to get a key, then sends write messages until the offset reaches
		/// the firmware length, and finally sends a close message with the last offset and key. Any
		/// reply that is missing or of the wrong type ends the update with false.
		/// </summary>
		public bool UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
		{
			if (firmware == null)
			{
				Trace.TraceError("firmware is null");
				return false;
			}
			var requestOpen = Request(new ProgrammFwOpenWriteMessage()) as ProgrammFwOpenWriteMessage;
			if (requestOpen == null)
			{
				Trace.TraceError("An error occurred while updating firmware with help of UsbCdcConnectorV1. Cause of exception: device replied incorrectly for \"ProgrammFwOpenWriteMessage\".");
				return false;
			}
			var offset = 0;
			var key = requestOpen.Key;
			var firmwareBytes = firmware.RawData();
			while (offset < firmwareBytes.Length)
			{
				var requestWrite = Request(new ProgrammFwWriteMessage(firmwareBytes, offset, key)) as ProgrammFwWriteMessage;
				if (requestWrite == null)
				{
					Trace.TraceError("An error occurred while updating firmware with help of UsbCdcConnectorV1. Cause of exception: device replied incorrectly for one of \"ProgrammFwWriteMessage\".");
					return false;
				}
				// The loop advances only by the Offset the device reports in its reply, not by a
				// size computed here.
				offset = requestWrite.Offset;
				key = requestWrite.Key;
				if (progress != null)
					progress.Report(new SwiftProgressEventArgs(firmwareBytes.Length, offset));
			}
			if (!(Request(new ProgrammFwCloseWriteMessage(firmwareBytes, offset, key)) is ProgrammFwCloseWriteMessage))
			{
				Trace.TraceError("An error occurred while updating firmware with help of UsbCdcConnectorV1. Cause of exception: device replied incorrectly for one of \"ProgrammFwCloseWriteMessage\".");
				return false;
			}
			return true;
		}

		public override Backbone.Devices.SwiftDeviceInfo GetDeviceInfo()
		{
			// Returns null if there is no reply, the reply has the wrong type, or the reply
			// carries no device block.
			var reply = Request(new ProgrammReadMessage()) as ProgrammReadMessage;
			if (reply == null)
				return null;
			if (reply.Device == null)
				return null;
			return new SwiftV1DeviceInfo(reply.Device.Device, reply.Device.FirmwareVer);
		}

		public override bool SystemReset()
		{
			// The reply is ignored, so this reports true even if the device did not answer.
			Request(new ResetProgrammMessage());
			return true;
		}

		private class SwiftV1DeviceInfo : Backbone.Devices.SwiftDeviceInfo
		{
			public SwiftV1DeviceInfo(Backbone.Devices.SwiftDeviceID deviceUid, uint firmwareVer)
			{
				DeviceUid = deviceUid;
				FirmwareId = Backbone.Devices.SwiftVersion.Parse(firmwareVer);
			}
		}

		/// <summary>
		/// Ids run 1, 2, …, 15 and then wrap: when 15 becomes 16, the value resets to 0.
		/// </summary>
		protected byte NextRequestId()
		{
			m_nextRequestId++;
			if (m_nextRequestId > 15)
				m_nextRequestId = 0;
			return m_nextRequestId;
		}

	}
}
