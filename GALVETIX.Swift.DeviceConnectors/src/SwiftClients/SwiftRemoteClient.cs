/*
 * Request/reply client for devices addressed by IP. RequestTo claims a waiting slot keyed by
 * request id and destination, sends the request and blocks on the RequestProcessor for a reply,
 * retrying up to a given count. ProcessDataReceived parses incoming bytes and rebuilds the same
 * key from a reply to release that waiter. Other known messages go to OnDataReceived. Open creates
 * the processor, Close disposes it, and RequestTo refuses to run while the client is not open.
 */
using System;
using System.Diagnostics;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftRemoteClient : SwiftClient
    {
        /// <summary>
        /// Pairs each in-flight request key with the reply ProcessDataReceived delivers for it.
        /// </summary>
        private RequestProcessor<Guid, SwiftDeviceOperationReply> m_requests;

        protected SwiftIpConnection DeviceRoute { get; set; }

        protected SwiftRemoteClient() : base()
        {
        }

        public override bool Open()
        {
            // A new processor is made on every Open, before base.Open, because ProcessDataReceived
            // hands replies to it.
            m_requests = new RequestProcessor<Guid, SwiftDeviceOperationReply>(this + "_RequestProcessor");
            return base.Open();
        }

        public override void Close()
        {
            // The null check covers Close without a prior Open.
            base.Close();
            if (m_requests != null)
                m_requests.Dispose();
        }


        public virtual void SendTo(SwiftMessage message, SwiftIpConnection destination)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            byte[] payload = message.Render();

            // An empty render is rejected here rather than handed to the connector.
            if (payload == null || payload.Length == 0)
                throw new SwiftDeviceMessageRenderException("Message payload is null or empty.", this, message);

            Connector.SendTo(payload, destination);
        }

        /// <summary>
        /// Blocking method that gets request, send it to the device and wait for respond
        /// </summary>
        /// <param name="request">Request to send</param>
        /// <returns>Response from the device</returns>
        public override SwiftDeviceOperationReply Request(SwiftDeviceOperationRequest request)
        {
            // All three Request overloads send to DeviceRoute; they differ only in whether retries
            // and timeout come from RequestRetries and TimeOut.
            return RequestTo(request, DeviceRoute, RequestRetries, TimeOut);
        }

        internal override SwiftDeviceOperationReply Request(SwiftDeviceOperationRequest request, byte retries)
        {
            return RequestTo(request, DeviceRoute, retries, TimeOut);
        }

        internal override SwiftDeviceOperationReply Request(SwiftDeviceOperationRequest request, byte retries, int timeOut)
        {
            return RequestTo(request, DeviceRoute, retries, timeOut);
        }

        public virtual SwiftDeviceOperationReply RequestTo(SwiftDeviceOperationRequest request,
            SwiftIpConnection destination, byte retries, int timeOut)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            if (!IsOpen)
                throw new SwiftDeviceConnectorNotOpenedException(this);

            Guid requestId;

            // The deadline bounds only the time spent claiming a slot, not the retries that
            // follow.
            DateTime deadline = DateTime.Now.AddMilliseconds(timeOut);

            do
            {
                // Each claim attempt takes a new request id; the Guid constructor needs exactly
                // eight bytes from GetBytes, and ProcessDataReceived rebuilds this key from the
                // reply.
                request.RequestId = (uint) NextRequestId();
                requestId = new Guid((int) request.RequestId, 0, 0, destination.GetBytes());

                if (DateTime.Now > deadline)
                {
                    throw new SwiftDeviceOperationRejectedException(
                        "It is impossible to put a request in the queue.", request, m_requests);
                }
            } while (!m_requests.StartWait(requestId) && IsOpen);

            try
            {
                byte j = 0;

                // With retries of 0, or once the client closes, nothing is sent and the method
                // falls through to the rejection at the end.
                while (j < retries && IsOpen)
                {
                    SendTo(request, destination);

                    // Each attempt waits up to timeOut, so 3 retries of 2000 ms can block about 6
                    // seconds after the slot is claimed.
                    SwiftDeviceOperationReply reply = m_requests.WaitOne(requestId, timeOut);

                    if (reply != null && IsOpen)
                    {
                        // A reply with opcode 0 is raised as SwiftDeviceErrorReplyException
                        // instead of returned.
                        if (reply.Opcode == 0)
                            throw new SwiftDeviceErrorReplyException(request, reply, this);

                        return reply;
                    }

                    ++j;

                    if (j >= retries)
                    {
                        throw new SwiftDeviceRequestTimeOutException(
                            "Request unique id : " + request.RequestId, request, this);
                    }
                }
            }
            finally
            {
                // Releasing in finally frees the key on every exit, whether by reply, error or
                // timeout.
                m_requests.StopWait(requestId);
            }

            throw new SwiftDeviceOperationRejectedException("Conector state :" + Connector.State, request, this);
        }

        /// <summary>
        /// Device data received callback override for SwiftIpConnection
        /// </summary>
        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            if(args == null || args.Data == null || args.Data.Length == 0)
            {
                Trace.TraceError(this + " Incoming message is null " + swiftConnector);
                return;
            }

            SwiftMessage incomingMessage;

            if (swiftConnector is XnlXcmp.SwiftXcmpConnector)
            {
                SwiftIpConnection inputConnection = args.Source as SwiftIpConnection;

                // From an XCMP connector, only sources on these ports, or IPAddress.Any on 8002,
                // get through; anything else is ignored without a trace.
                if (inputConnection == null || inputConnection.Port != 4004 && inputConnection.Port!=4069 && inputConnection.Port != 44004 && inputConnection.Port != 4104 && inputConnection.Port != 20012 && !(inputConnection.Address.Equals(System.Net.IPAddress.Any) && inputConnection.Port == 8002))
                {
                    return;
                }
            }

            try
            {
                // Bytes that fail to parse are traced and dropped.
                incomingMessage = SwiftMessage.CreateMessage(args.Data);

            }
            catch(Exception e)
            {
                Trace.TraceError(this +" Exception occurred on SwiftMessage creation: "+Environment.NewLine+e);
                return;
            }

            try
            {
                SwiftDeviceOperationReply reply = incomingMessage as SwiftDeviceOperationReply;

                if (reply != null)
                {
                    // The cast assumes an IP source; a different or null source fails here and is
                    // only traced by the catch below.
                    var route = (SwiftIpConnection)args.Source;
                    var requestId = new Guid((int)reply.RequestId, 0, 0, route.GetBytes());

                    // This wakes RequestTo only if the reply's id and source bytes equal the id
                    // and destination bytes used there.
                    m_requests.SetWait(requestId, reply);
                }
                else if (!(incomingMessage is SwiftUnknownMessage))
                {
                    // Unknown messages are dropped; every other non-reply goes to OnDataReceived.
                    OnDataReceived(incomingMessage);
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(this + " " + e);
            }
        }
    }
}
