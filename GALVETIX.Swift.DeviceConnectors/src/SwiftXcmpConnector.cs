/*
 * Runs XCMP over an XNL connector that wraps a transport connector. Open only opens the XNL layer
 * and subscribes to it. IsOpen turns true only after the master XNL device broadcasts
 * DeviceInitComplete, following the DeviceInitStatus broadcast that this class echoes back. One of
 * the Connect overloads must select a target XNL endpoint before Send can address messages.
 * Incoming messages are routed by operation type: data requests raise DataReceived, replies and
 * other broadcasts raise their own events, and an XNL disconnect closes this connector.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftXcmpConnector : SwiftConnector
	{
		public delegate void MototrboReplyRecievedEventHandler(SwiftConnector sender, XcmpReplyMessage args); // <--- Incoming Reply;
		public delegate void MototrboBrdcstRecievedEventHandler(SwiftConnector sender, XcmpMessage args); // <--- Incoming broadcast;

		private SwiftXnlConnector m_xnlConnector;
		private Version m_xcmpVersion;
		private XnlCoreTypes m_xcmpCoreType;
		private DeviceStatusInfo m_remoteDeviceStatus;
		private bool m_initCmplite;

		public event MototrboReplyRecievedEventHandler MototrboReplyReceived;
		public event MototrboBrdcstRecievedEventHandler MototrboBrdcstReceived;

		internal override int HandshakeTimeOut { get { return m_handshakeTimeOut; } }

		public override bool IsOpen
		{
			// All three must hold, so a connector whose XNL link is open still reports closed
			// until the init handshake completes.
			get { return m_xnlConnector != null && m_xnlConnector.IsOpen && m_initCmplite; }
		}

		/// <summary>
		/// Supplies the target port for Connect(XnlDeviceTypes). Both type-based Connect overloads
		/// refuse any device type missing from this map, even when the caller passes an explicit
		/// port.
		/// </summary>
		private readonly Dictionary<XnlDeviceTypes,UInt16> m_xnlPerepherialPorts =
			new Dictionary<XnlDeviceTypes, UInt16>
			{
				[XnlDeviceTypes.Mototrbo] = 8002,
				[XnlDeviceTypes.MototrboRpt] = 8002,
				[XnlDeviceTypes.MototrboAlias] = 4069,
				[XnlDeviceTypes.Keyboard] = 4004
			};

		public override int TimeOut
		{
			get { return m_timeOut; }
			set { m_timeOut = value; }
		}

		private int m_timeOut = 1600;
		/// <summary>
		/// Readonly, but the constructor may still raise it to 2500 when the transport is a
		/// SwiftTcpConnector.
		/// </summary>
		private readonly int m_handshakeTimeOut = 1600;
		private bool m_disposed;
		private SwiftXnlEndPoint m_xnlEndPoint;

		public override SwiftInterface LocalInterface { get; }

		public SwiftXcmpConnector(SwiftConnector transportConnector)
		{
			// The local interface is taken from the transport, since this layer adds no endpoint
			// of its own.
			LocalInterface = transportConnector.LocalInterface;

			m_xnlConnector = new SwiftXnlConnector(transportConnector);
			if (transportConnector is SwiftTcpConnector)
			{
				m_handshakeTimeOut = 2500;
			}
		}

		public override bool Open()
		{
			// Resetting the flag lets a later Close run its full teardown again after a reopen.
			m_disposed = false;

			try
			{
				if (!m_xnlConnector.Open())
				{
					return false;
				}

				// Handlers are attached only after the XNL layer opened successfully. Close
				// detaches them again, so repeated Open/Close cycles do not stack subscriptions.
				m_xnlConnector.DataReceived += XnlConnectorOnDataReceived;
				m_xnlConnector.Disconnected += XnlConnectorOnDisconnected;
			}
			catch (Exception er)
			{
				Trace.TraceError(er.ToString());
				return false;
			}

			return true;
		}

		public override void Close()
		{
			// Cleared on every call so IsOpen drops at once. The guarded teardown below runs at
			// most once per Open, which raises Disconnected a single time even when Close is
			// reached again through XnlConnectorOnDisconnected.
			m_initCmplite = false;
            if (!m_disposed)
            {
                m_disposed = true;

                m_xnlConnector.Disconnected -= XnlConnectorOnDisconnected;
                m_xnlConnector.DataReceived -= XnlConnectorOnDataReceived;
                m_xnlConnector.Close();

                OnDisconnected(new DeviceDisconnectedEventArgs(null));
            }
        }

	    /// <summary>
	    /// Only records the target endpoint for later sends; nothing is sent and SysMap is not
	    /// consulted.
	    /// </summary>
	    public bool Connect(byte xnlAddress, IPAddress ip, ushort port)
	    {
	        if (ip == null)
	        {
	            return false;
	        }

            m_xnlEndPoint = new SwiftXnlEndPoint(xnlAddress, port, ip, XnlProtocolTypes.Xcmp);
            return true;
	    }
		
		public bool Connect(XnlDeviceTypes xnlDeviceType)
		{
			if (!m_xnlPerepherialPorts.ContainsKey(xnlDeviceType))
			{
				return false;
			}

			if (m_xnlConnector.SysMap == null)
			{
				return false;
			}

			// The first SysMap entry with the requested type wins, and IPAddress.Any is used as
			// the data-session address.
			foreach (var devInfo in m_xnlConnector.SysMap)
			{
				if (devInfo.DeviceType == xnlDeviceType)
				{
					m_xnlEndPoint = new SwiftXnlEndPoint(devInfo.Address, m_xnlPerepherialPorts[xnlDeviceType], IPAddress.Any, XnlProtocolTypes.Xcmp);
					return true;
				}
			}

			return false;
		}

		public bool Connect(XnlDeviceTypes xnlDeviceType, IPAddress address, ushort port)
		{
			if (!m_xnlPerepherialPorts.ContainsKey(xnlDeviceType))
			{
				return false;
			}

			if (m_xnlConnector.SysMap == null)
			{
				return false;
			}

			foreach (var devInfo in m_xnlConnector.SysMap)
			{
				if (devInfo.DeviceType == xnlDeviceType)
				{
					// Uses the same device lookup as above, but the caller's address and port
					// replace the mapped port and IPAddress.Any.
					m_xnlEndPoint = new SwiftXnlEndPoint(devInfo.Address, port, address, XnlProtocolTypes.Xcmp);
					return true;
				}
			}

			return false;
		}

		public override int Send(byte[] data)
		{
			// -1 signals that no data was given or that no Connect has chosen an endpoint yet.
			if (data == null || m_xnlEndPoint == null)
			{
				return -1;
			}

            // The payload is wrapped in a raw-protocol data-session request aimed at the chosen
            // XNL endpoint, IPv4 address and port.
            var dataMsg = new DataSessionRequestMessage(m_xnlEndPoint.XnlProtocolType);
		    dataMsg.Data = data;
		    dataMsg.DestAddress = m_xnlEndPoint.XnlEndPoint;
		    dataMsg.DataProtocol = DataProtocol.Raw;
		    dataMsg.AddressType = XcmpAddressTypes.IpV4Address;
		    dataMsg.Address = m_xnlEndPoint.Address;
		    dataMsg.Port = m_xnlEndPoint.Port;

            m_xnlConnector.PostMessage(dataMsg);

            // The returned length counts the bytes handed to PostMessage, not bytes confirmed as
            // delivered.
            return data.Length;
		}

		/// <summary>
		/// A DestAddress of 0 counts as unset and is filled from the chosen endpoint, so that case
		/// requires a prior successful Connect.
		/// </summary>
		public int Send(XcmpMessage message)
		{
			if (message.DestAddress == 0)
			{
				message.DestAddress = m_xnlEndPoint.XnlEndPoint;
			}
			m_xnlConnector.PostMessage(message);
			return message.PayloadLngth;
		}

		private void XnlConnectorOnDataReceived(object sender, XnlDataMessage xnlDataMessage)
		{
			var msg = xnlDataMessage as XcmpMessage;
			if (msg == null)
			{
				Trace.TraceWarning("Xcmp message is invalid." + Environment.NewLine + xnlDataMessage.Dump());
				return;
			}

			if (msg is XcmpUnsupportedMessage)
			{
				// ignore it
				return;
			}

			if (msg is XcmpMessageEmpty)
			{
				Trace.TraceWarning("Warning: Xcmp message is empty." + Environment.NewLine + msg.Dump());
				return;
			}

			// Requests, replies and broadcasts each take their own path. Operation types outside
			// these three are traced and dropped.
			switch (msg.OperationType)
			{
                case XcmpOperationType.Request:
                    if (msg.Operation == XcmpOperations.Datareq)
                    {
                        var datagramm = msg as DataSessionRequestMessage;
                        if (datagramm == null)
                        {
                            Trace.TraceError("Xcmp data message is invalid." + Environment.NewLine + msg.Dump());
                            return;
                        }

                        // Pv4 data addressed to port 0 is only checked for a plain IPv4 header and
                        // is not raised as DataReceived.
                        if (datagramm.DataProtocol == DataProtocol.Pv4 && datagramm.Port == 0)
                        {
                            if (!IsIpPacket(datagramm.Data))
                            {
                                Trace.TraceWarning("Unsupported forwar message: " + Environment.NewLine + datagramm.Dump());
                                return;
                            }
                        }
                        else
                        {
                            // Every other data request is raised with a source endpoint built from
                            // the sender's XNL address, port, address and protocol type.
                            var xnlEndPoint = new SwiftXnlEndPoint(datagramm.SourceAddress, datagramm.Port, datagramm.Address, datagramm.ProtocolType);
                            OnDataRecevied(new ConnectorDataRecievedEventArgs(datagramm.Data, xnlEndPoint));
                            return;
                        }
                    }
                    break;
				case XcmpOperationType.Reply:
					// A message marked Reply that is not an XcmpReplyMessage falls through to
					// break and raises nothing.
					var replyMsg = xnlDataMessage as XcmpReplyMessage;
					if (replyMsg != null)
					{
						OnMototrboReplyRecevied(replyMsg);
						return;
					}
					break;
				case XcmpOperationType.Broadcast:
					// The init handshake is accepted only from the master XNL device.
					// DeviceInitStatus stores the peer's version, core type and status and answers
					// with the same version and core type. DeviceInitComplete marks the connector
					// ready, and DeviceUpdateStatus only refreshes the stored status.
					if (msg.Operation == XcmpOperations.Devinitsts)
					{
						var initStatusBroadcastMessage = (DeviceInitStatusBroadcastMessage)msg;
						if (initStatusBroadcastMessage.SourceAddress != m_xnlConnector.MasterXnlAddress)
						{
							return;
						}

						var initType = initStatusBroadcastMessage.InitType;
						switch (initType)
						{
							case DeviceInitType.DeviceInitStatus:
								m_xcmpVersion = initStatusBroadcastMessage.Version;
								m_xcmpCoreType = initStatusBroadcastMessage.CoreType;
								m_remoteDeviceStatus = initStatusBroadcastMessage.DeviceStatus;

								var answer = new DeviceInitStatusBroadcastMessage();
								answer.DestAddress = m_xnlConnector.MasterXnlAddress;
								answer.Version = m_xcmpVersion;
								answer.CoreType = m_xcmpCoreType;
								answer.InitType = DeviceInitType.DeviceInitStatus;

								m_xnlConnector.PostMessage(answer);
								break;
							case DeviceInitType.DeviceInitComplete:
								m_initCmplite = true;
								OnConnected();
								break;
							case DeviceInitType.DeviceUpdateStatus:
								m_remoteDeviceStatus = initStatusBroadcastMessage.DeviceStatus;
								break;
							default:
								Trace.TraceError("Unknown init status." + Environment.NewLine +
												 initStatusBroadcastMessage.Dump());
								break;
						}

					}
					else
					{
						// Every broadcast other than device-init status reaches
						// MototrboBrdcstReceived unchanged.
						var brdcstMsg = xnlDataMessage as XcmpMessage;
						OnMototrboBrdcstRecevied(brdcstMsg);
						return;
					}
					break;
				default:
					Trace.TraceError("Unknown Xcmp operation type." + Environment.NewLine + msg.Dump());
					return;
			}
		}

        private static bool IsIpPacket(byte[] data)
        {
            // 0100 0101
            if (data == null || data.Length == 0 || data[0] != 0x45) // Supports only IPv4 without header options
            {
                return false;
            }

            return true;
        }

        protected void OnMototrboReplyRecevied(XcmpReplyMessage message)
        {
            if (message == null)
            {
                Trace.TraceError("OnMototrboReplyRecevied event invocator argument is null.");
                return;
            }

            // No handler attached means the message is simply dropped.
            if (MototrboReplyReceived != null)
            {
                MototrboReplyReceived(this, message);
            }
        }

        protected void OnMototrboBrdcstRecevied(XcmpMessage message)
        {
            if (message == null)
            {
                Trace.TraceError("OnMototrboBrdcstRecevied event invocator argument is null.");
                return;
            }

            if (MototrboBrdcstReceived != null)
            {
                MototrboBrdcstReceived(this, message);
            }
        }

        /// <summary>
        /// A disconnect from the XNL layer runs the same teardown as an explicit Close.
        /// </summary>
        private void XnlConnectorOnDisconnected(object sender, DeviceDisconnectedEventArgs args)
        {
            Close();
        }
	}
}
