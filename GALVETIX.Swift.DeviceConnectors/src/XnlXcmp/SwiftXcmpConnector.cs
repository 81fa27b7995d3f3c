/*
 * Abstract connector that carries XCMP and NSCP traffic over an XNL connector that a subclass
 * supplies. Outgoing raw data is wrapped in data session request messages, addressed by XNL
 * address and by IP address and port. Typed requests go through the XNL connector's Request call,
 * and the XCMP and NSCP overloads throw when the result code is not Ok. Incoming XNL data is
 * filtered down to XCMP messages and dispatched by operation type to the data event, the local
 * data event, a registered session or the broadcast event. Data sessions are kept in a table keyed
 * by the id the device returns, and subclasses must create that table before sessions are used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Protocols.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    public abstract class SwiftXcmpConnector : SwiftConnector
    {
        public delegate void MototrboReplyRecievedEventHandler(SwiftConnector sender, XcmpReplyMessage args);

        public delegate void MototrboBrdcstRecievedEventHandler(SwiftConnector sender, XcmpMessage args);

        /// <summary>
        /// Default XCMP port, which is also the port of the default route used by Send(byte[]).
        /// </summary>
        public const ushort XcmpDefaultPort = 8002;

        /// <summary>
        /// Route used by Send(byte[]): IPAddress.Any and port 8002. It is not a SwiftXnlEndPoint,
        /// so SendTo uses the Ip protocol type and the master XNL address for it.
        /// </summary>
        private readonly SwiftIpRemoteConnection m_xcmpDefaultRoute = new SwiftIpRemoteConnection(IPAddress.Any, XcmpDefaultPort);
        /// <summary>
        /// Maps device-assigned session ids to their sessions. DataSessionStart fills it,
        /// DataSessionEnd empties it, and session broadcasts read it; it stays null until a
        /// subclass assigns it.
        /// </summary>
        protected Dictionary<byte, XcmpDataSession> Sessions;

        public override int MaxMessageSize => int.MaxValue;

        /// <summary>
        /// Subclasses supply the XNL connector that every send and request here goes through.
        /// </summary>
        protected internal abstract SwiftXnlConnector XnlConnector { get; }

        public event MototrboBrdcstRecievedEventHandler MototrboBrdcstReceived;

        /// <summary>
        /// Passes a disconnect of the underlying XNL link on to this connector, keeping the same
        /// reason.
        /// </summary>
        protected void XnlConnectorOnDisconnected(object sender, DeviceDisconnectedEventArgs args)
        {
            Close(args.Reason);
        }

        protected override void Close(CloseReason closeReason)
        {
            // The atomic exchange gives each concurrent caller its own previous state value, and
            // the teardown runs only when that value is nonzero.
            if (Interlocked.Exchange(ref ConnectorState, (int)ConnectorStates.Closed) != 0)
            {
                // Handlers are unhooked before disposal, so callbacks raised while the XNL
                // connector is torn down no longer reach this connector.
                XnlConnector.Disconnected -= XnlConnectorOnDisconnected;
                XnlConnector.DataReceived -= XnlConnectorOnDataReceived;
                // A forced dispose takes the ForcedDisposing path on the XNL connector, and every
                // other reason uses its normal Dispose.
                if (closeReason == CloseReason.ForcedDisposing)
                {
                    XnlConnector.ForcedDisposing();
                }
                else
                {
                    XnlConnector.Dispose();
                }
                // Listeners hear of the close only after the XNL side has been released.
                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

        public override void Send(byte[] data)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            SendTo(data, m_xcmpDefaultRoute);
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (destination == null) throw new ArgumentNullException("destination");
            // Any SwiftIpConnection is accepted. A plain one gets the Ip protocol type and the
            // master XNL address, while a SwiftXnlEndPoint also supplies its own XNL address and
            // protocol type; for example, new SwiftXnlEndPoint(5, ip, 4069) is sent to XNL address
            // 5.
            var remoteEp = destination as SwiftIpConnection;
            if (remoteEp == null)
                throw new ArgumentOutOfRangeException("destination", "Connection to " + destination +
                                                                             " is not suported.");
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            var xnlEp = destination as SwiftXnlEndPoint;
            var xnlMsg = new DataSessionRequestMessage(xnlEp?.XnlProtocolType ?? XnlProtocolTypes.Ip);
            xnlMsg.Data = data;
            xnlMsg.DestAddress = xnlEp?.XnlEndPoint ?? XnlConnector.MasterXnlAddress;
            xnlMsg.DataProtocol = DataProtocol.Ip;
            // The data goes out as peripheral IP data, and the destination IP address and port
            // travel inside the message.
            xnlMsg.AddressType = XcmpAddressTypes.PeripheralIp;
            xnlMsg.Address = remoteEp.Address;
            xnlMsg.Port = remoteEp.Port;
            // Posted without waiting for any reply, unlike the Request overloads.
            XnlConnector.PostMessage(xnlMsg);
        }

        /// <summary>
        /// Unlike the byte-array sends, this does not check the connector state before posting.
        /// </summary>
        public void Send(XnlDataMessage message)
        {
            if (message == null) throw new ArgumentNullException("message");
            XnlConnector.PostMessage(message);
        }

        /// <summary>
        /// Hands a raw XNL message to the XNL connector's Send rather than PostMessage, with no
        /// state check.
        /// </summary>
        internal void Send(XnlMessage message)
        {
            XnlConnector.Send(message);
        }

        /// <summary>
        /// Sends an XCMP request and returns its reply. The reply is cast to XcmpReplyMessage, so
        /// any other reply type throws InvalidCastException, and a non-Ok ResultCode becomes a
        /// SwiftDeviceErrorReplyException carrying both messages.
        /// </summary>
        public XcmpReplyMessage Request(XcmpMessage request)
        {
            if (request == null) throw new ArgumentNullException("request");
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            var response = (XcmpReplyMessage)XnlConnector.Request(request);
            if (response.ResultCode != XcmpResultCode.Ok)
                throw new SwiftDeviceErrorReplyException(request, response, this);
            return response;
        }

        /// <summary>
        /// Wraps several requests in one super bundle request that carries the process failure flag
        /// to the device. It returns the messages of the bundle reply, and a non-Ok result surfaces
        /// as SwiftDeviceErrorReplyException.
        /// </summary>
        public List<XcmpMessage> Request(List<XnlDataMessage> requests, SuperBundleProcessFailureFlag processFailureFlag)
        {
            var request = new SuperBundleRequestMessage();
            request.ProcessFailureFlag = processFailureFlag;
            request.Messages.AddRange(requests);

            var reply = (SuperBundleReplyMessage)Request(request);
            if (reply.ResultCode != XcmpResultCode.Ok)
                throw new SwiftDeviceErrorReplyException(request, reply, this);

            return reply.Messages;
        }

        /// <summary>
        /// Same pattern as the XCMP overload, but for NSCP requests and NSCP result codes.
        /// </summary>
        public NscpReplyMessage Request(NscpMessage request)
        {
            if (request == null) throw new ArgumentNullException("request");
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            var response = (NscpReplyMessage)XnlConnector.Request(request);
            if (response.ResultCode != NscpResultCode.Ok)
                throw new SwiftDeviceErrorReplyException(request, response, this);
            return response;
        }

        /// <summary>
        /// Returns the reply without inspecting any result code, so error replies reach the caller
        /// as ordinary messages.
        /// </summary>
        public XnlDataMessage Request(XnlDataMessage request)
        {
            if (request == null) throw new ArgumentNullException("request");
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            return (XnlDataMessage)XnlConnector.Request(request);
        }

        /// <summary>
        /// Like Send(byte[]), except the address type is Local and no IP address or port is set;
        /// the data always goes to the master XNL address.
        /// </summary>
        public void LocalSend(byte[] data)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (ConnectorState != (int)ConnectorStates.Opened)
                throw new SwiftDeviceConnectorNotOpenedException(this);
            var xnlMsg = new DataSessionRequestMessage(XnlProtocolTypes.Ip);
            xnlMsg.Data = data;
            xnlMsg.DestAddress = XnlConnector.MasterXnlAddress;
            xnlMsg.DataProtocol = DataProtocol.Ip;
            xnlMsg.AddressType = XcmpAddressTypes.Local;
            XnlConnector.PostMessage(xnlMsg);
        }

        /// <summary>
        /// Asks the session's XNL endpoint to start a data session, then registers the session
        /// under the id found in the reply. The IP address and port are sent only for PeripheralIp
        /// sessions. Sessions must already exist, and Dictionary.Add throws ArgumentException if
        /// the returned id is already registered.
        /// </summary>
        internal byte DataSessionStart(DataProtocol protocol, XcmpAddressTypes addressType, XcmpDataSession dataSession)
        {
            var dataSessReq = new DataSessionRequestMessage(XnlProtocolTypes.Ip);
            dataSessReq.DestAddress = dataSession.XnlEndPoint.XnlEndPoint;
            dataSessReq.Function = DataFunction.SessionStart;
            dataSessReq.DataProtocol = protocol;
            dataSessReq.AddressType = addressType;
            if (addressType == XcmpAddressTypes.PeripheralIp)
            {
                dataSessReq.Address = dataSession.XnlEndPoint.Address;
                dataSessReq.Port = dataSession.XnlEndPoint.Port;
            }
            // Waits for the device's reply, because the session id comes from the device and not
            // from the caller.
            var reply = (DataSessionReplyMessage)Request(dataSessReq);
            Sessions.Add(reply.SessionId, dataSession);
            return reply.SessionId;
        }

        /// <summary>
        /// Sends data on an open session as a broadcast with state Send to the session's XNL
        /// address. An unknown id throws before anything is sent.
        /// </summary>
        internal void DataSessionSend(byte sessionId, byte[] data)
        {
            if (!Sessions.ContainsKey(sessionId)) throw new ArgumentOutOfRangeException("sessionId");
            var dataSessBrd = new DataSessionBroadcastMessage();
            dataSessBrd.DestAddress = Sessions[sessionId].XnlEndPoint.XnlEndPoint;
            dataSessBrd.Data = data;
            dataSessBrd.SessionId = sessionId;
            dataSessBrd.State = DataState.Send;
            Send(dataSessBrd);
        }

        /// <summary>
        /// Ends a session on the device, then drops it from the table.
        /// </summary>
        internal void DataSessionEnd(byte sessionId)
        {
            if (!Sessions.ContainsKey(sessionId)) throw new ArgumentOutOfRangeException("sessionId");
            var dataSessReq = new DataSessionRequestMessage(XnlProtocolTypes.Ip);
            dataSessReq.SessionId = sessionId;
            dataSessReq.DestAddress = Sessions[sessionId].XnlEndPoint.XnlEndPoint;
            dataSessReq.Function = DataFunction.SessionEnd;
            Request(dataSessReq);
            // Removal comes only after the request returns, so if the request throws, the session
            // stays registered.
            Sessions.Remove(sessionId);
        }

        /// <summary>
        /// Entry point for all incoming XNL data. Messages that are not XCMP are ignored,
        /// unsupported ones are dropped silently, empty ones are traced, and the rest are
        /// dispatched.
        /// </summary>
        protected virtual void XnlConnectorOnDataReceived(object sender, XnlDataMessage xnlDataMessage)
        {
            var xcmpMessage = xnlDataMessage as XcmpMessage;
            if (xcmpMessage != null)
            {
                if (xcmpMessage is XcmpUnsupportedMessage)
                    return;

                if (xcmpMessage is XcmpMessageEmpty)
                {
                    Trace.TraceWarning("Warning: Xcmp message is empty.\n{0}", xcmpMessage.Dump());
                    return;
                }

                ProcessXcmpMessage(xcmpMessage);
            }
        }

        private void ProcessXcmpMessage(XcmpMessage message)
        {
            switch (message.OperationType)
            {
                case XcmpOperationType.DataRequest:
                    {
                        switch (message.Operation)
                        {
                            case XcmpOperations.DataSessionRequest:
                                var dataSessReq = (DataSessionRequestMessage)message;

                                // Session start and end requests are not delivered as data.
                                if (dataSessReq.Function == DataFunction.SessionStart
                                    || dataSessReq.Function == DataFunction.SessionEnd)
                                    break;

                                // Raw IP data with port 0 is treated as a whole IP packet. It is
                                // unpacked only when its first byte passes IsIpPacket; otherwise
                                // it is dropped with no trace.
                                if (dataSessReq.DataProtocol == DataProtocol.RawIp && dataSessReq.Port == 0)
                                {
                                    if (IsIpPacket(dataSessReq.Data))
                                        UnpackIpPacket(dataSessReq);
                                }
                                else if (dataSessReq.AddressType == XcmpAddressTypes.Local) //No need to parse ip information.
                                {
                                    OnLocalDataRecevied(dataSessReq);
                                }
                                else
                                {
                                    // The sender is described by its XNL source address plus the
                                    // IP address and port from the message, a form that SendTo
                                    // accepts as a destination.
                                    OnDataRecevied(new ConnectorDataRecievedEventArgs(dataSessReq.Data,
                                        new SwiftXnlEndPoint(dataSessReq.SourceAddress,
                                            dataSessReq.Address, dataSessReq.Port,
                                            dataSessReq.ProtocolType)));
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    break;

                case XcmpOperationType.SystemBroadcast:
                    {
                        switch (message.Operation)
                        {
                            case XcmpOperations.DeviceInitStatus:
                                ProcessDevinitsMessage((DeviceInitStatusBroadcastMessage)message);
                                break;

                            case XcmpOperations.DeviceDisable:
                                // A device disable broadcast closes this connector with reason
                                // DeviceRemoved.
                                Close(CloseReason.DeviceRemoved);
                                break;

                            case XcmpOperations.DataSessionBroadcast:
                                var sessMsg = (DataSessionBroadcastMessage)message;

                                // Session data reaches a handler only for a registered id in the
                                // Send state; other states and unknown ids are ignored.
                                if (Sessions.ContainsKey(sessMsg.SessionId) &&
                                    sessMsg.State == DataState.Send)
                                    Sessions[sessMsg.SessionId].Invoke(sessMsg.SessionId, sessMsg.Data);
                                break;

                            default:
                                // Any other system broadcast is forwarded to subscribers
                                // unchanged.
                                MototrboBrdcstReceived?.Invoke(this, message);
                                break;
                        }
                    }
                    break;

                // Replies are not handled here.
                case XcmpOperationType.Response:
                    break;

                default:
                {
                    Trace.TraceWarning("Unknown Xcmp operation type.\n{0}", message.Dump());
                }
                break;
            }
        }

        public event DataRecievedEventHandler LocalDataReceived;

        /// <summary>
        /// Raised for data whose address type is Local; the endpoint is built the same way as for
        /// ordinary data.
        /// </summary>
        protected virtual void OnLocalDataRecevied(DataSessionRequestMessage dataSessReq)
        {
            LocalDataReceived?.Invoke(this, new ConnectorDataRecievedEventArgs(dataSessReq.Data,
                                        new SwiftXnlEndPoint(dataSessReq.SourceAddress,
                                            dataSessReq.Address, dataSessReq.Port,
                                            dataSessReq.ProtocolType)));
        }

        /// <summary>
        /// Parses an IP packet and, for UDP only, raises DataReceived with the UDP payload. The
        /// endpoint combines the XNL source address, the IP source address and the UDP source port.
        /// Other protocols are dropped, and a parse exception is traced instead of escaping the
        /// receive handler.
        /// </summary>
        protected virtual void UnpackIpPacket(DataSessionRequestMessage dataReq)
        {
            try
            {
                var ipMsg = new IpPacket(dataReq.Data, 0);
                if (ipMsg.IpProtocol == ProtocolType.Udp)
                {
                    var udpMsg = new UDPPacket(ipMsg.Data, 0);
                    OnDataRecevied(new ConnectorDataRecievedEventArgs(udpMsg.Data,
                        new SwiftXnlEndPoint(dataReq.SourceAddress, ipMsg.SourceAddress,
                        udpMsg.SourcePort, dataReq.ProtocolType)));
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("{0} message parse exception: {1}", this, ex);
            }
        }

        /// <summary>
        /// Subclasses decide how to answer device init status broadcasts.
        /// </summary>
        protected abstract void ProcessDevinitsMessage(DeviceInitStatusBroadcastMessage deviceInit);

        private static bool IsIpPacket(byte[] data)
        {
            //Version4 and InternetHeaderLength = 20
            return data[0] == 0x45;
        }

        public override string ToString()
        {
            // Appends the state name to the base description.
            return string.Format("{0}, {1}", base.ToString(), (ConnectorStates)this.ConnectorState);
        }
    }
}
