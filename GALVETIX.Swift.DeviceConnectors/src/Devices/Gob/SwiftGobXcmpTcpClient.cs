/*
 * Flashes hex firmware onto the GOB optional board through its bootloader. Request and
 * DataSessionCallBack share three fields. Request raises m_hasRequest, sends, and waits on
 * m_waitReply. The callback stores the parsed reply and signals only while that flag is up, so
 * data outside a request is dropped. UpdateFirmware runs in a fixed order: boot mode on, reboot,
 * delay, route lookup, data session, hex data, app address, session end, boot mode off, reboot.
 * Any failure while the connection is open forces boot mode on and reboots the radio before the
 * exception is rethrown.
 */
using System;
using System.Threading;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.GobBootloader;
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Gob
{
	public class SwiftGobXcmpTcpClient : SwiftObXcmpTcpClient
	{
		/// <summary>
		/// Written by the callback on a reply, read by Request once the event fires.
		/// </summary>
		private GobBootloaderMessage m_reply;

		/// <summary>
		/// An AutoResetEvent resets itself after releasing one waiter, so each Set answers a single
		/// wait.
		/// </summary>
		private readonly AutoResetEvent m_waitReply = new AutoResetEvent(false);

		private bool m_hasRequest;

		public SwiftGobXcmpTcpClient(
			ref SwiftXnlTcpConnection connection,
			int maxMessageSize,
			int timeout)
			: base(ref connection, maxMessageSize, timeout)
		{
		}

		/// <summary>
		/// Sends one message and blocks for its reply. It returns whatever message the callback
		/// parsed, of any type, so callers must check the type themselves.
		/// </summary>
		internal GobBootloaderMessage Request(byte sessionId, GobBootloaderMessage message)
		{
			// mark pending request
			m_hasRequest = true;

			// output message
			XcmpConnector.DataSessionSend(sessionId, message.Render());

			// wait for reply
			if (m_waitReply.WaitOne(TimeOut))
			{
				m_hasRequest = false;
				return m_reply;
			}

			// timeout
			m_hasRequest = false;
			// The flag is cleared before throwing, so a reply arriving late is ignored instead of
			// being taken as the answer to the next request.
			throw new SwiftDeviceRequestTimeOutException(message, this);
		}

		internal void UpdateFirmware(SwiftHexFirmware firmware, SwiftProgress progress)
		{
			// check firmware
			if (firmware == null)
				throw new ArgumentNullException("firmware");

			// set boot mode
			ObBootMode(true);

			try
			{
				// reset
				if (!ObRebootByRadioAndWait())
				{
					throw new SwiftDeviceConnectorException("Optional board not found", this);
				}

				// The route lookup waits 500 plus TimeOut after the reboot.
				System.Threading.Thread.Sleep(500 + TimeOut);

				// get route
				SwiftXnlEndPoint route = XcmpConnector.GetRoute(XnlDeviceTypes.XnlDeviceTypeObBootLdr);

				if (route == null)
				{
					throw new SwiftDeviceConnectorException("Optional board not found", this);
				}

				// start data session
				short sessionId = -1;
				try
				{
					sessionId = XcmpConnector.DataSessionStart(
						Messages.XnlXcmp.Messages.XCMP.Data.DataProtocol.BootLoader,
						Messages.XnlXcmp.Messages.XCMP.XcmpAddressTypes.Hid,
						new XcmpDataSession(route, DataSessionCallBack));

					// get hex lines data
					string[] hexLines = firmware.GetData();

					// The inner loop advances i. With 25 hex lines, three messages of 10, 10 and 5
					// lines are sent, and progress reports (25,10), (25,20) and (25,25). With no
					// lines, the code goes straight to the address update.
					for (int i = 0; i < hexLines.Length; )
					{
						// add up to 10 hex lines to one message
						using (var ms = new System.IO.MemoryStream())
						{
							for (int j = 0; j < 10 && i < hexLines.Length; j++, i++)
							{
								// The ASCII bytes of each line are joined exactly as GetData
								// returns them, with nothing added between lines.
								var bytes = System.Text.Encoding.ASCII.GetBytes(hexLines[i]);
								ms.Write(bytes, 0, bytes.Length);
							}

							// create message
							var msg = new GobBootloaderHexDataMessage(ms.ToArray());

							// request operation
							var reply = Request((byte)sessionId, msg);

							// check reply
							if (!(reply is GobBootloaderFlashOkMessage))
							{
								// Any reply other than FlashOk stops the update; the finally block
								// ends the session and the outer catch starts recovery.
								throw new SwiftDeviceErrorReplyException(msg, reply, this);
							}
						}

						// progress
						if (progress != null)
						{
							progress.Report(new SwiftProgressEventArgs(hexLines.Length, i));
						}
					}

					// update app address
					var addrMsg = new GobBootloaderUpdateAppAddrMessage(0x80010000);
					// The fixed value 0x80010000 is sent only after all hex data was accepted, and
					// must be answered with UpdateAppAddrOk.
					var result = Request((byte)sessionId, addrMsg);

					// check reply
					if (!(result is GobBootloaderUpdateAppAddrOkMessage))
					{
						throw new SwiftDeviceErrorReplyException(addrMsg, result, this);
					}
				}
				finally
				{
					if (sessionId != -1)
					{
						XcmpConnector.DataSessionEnd((byte)sessionId);
					}
				}

				// reset boot mode in xo board
				ObBootMode(false);

				// reset
				if (!ObRebootByRadioAndWait())
				{
					throw new SwiftDeviceConnectorException("Optional board not found", this);
				}
			}
			catch
			{
				// This catch also covers failures in the final boot-mode reset and reboot. It
				// skips recovery when the connection is closed and always rethrows the original
				// exception.
				if (IsOpen)
				{
					ObBootMode(true);
					RebootRadio();
				}
				throw;
			}
		}

		/// <summary>
		/// The session id is ignored, because only one request is ever pending on this client.
		/// </summary>
		private void DataSessionCallBack(byte sessionId, byte[] dataBytes)
		{
			if (m_hasRequest)
			{
				m_reply = GobBootloaderMessage.CreateMessage(dataBytes);
				m_waitReply.Set();
			}
		}
	}
}
