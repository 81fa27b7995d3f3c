using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Devices.Dt500;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.Devices.Tr001;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Client that speaks the Swift V2 device operations over its connector: a request goes out
    /// with a request id and the reply that carries the same id answers it. A request is sent
    /// again when no reply comes within the timeout, up to RequestRetries times.
    /// </summary>
    public abstract class SwiftClient : ClientBase
    {
        /// <summary>
        /// Room left in a message for the operation header and the largest fixed parameters of a
        /// data request (an address or offset and a count).
        /// </summary>
        private const int RequestParametersLength = 8;

        private int m_requestId;
        private RequestProcessor<Guid, SwiftDeviceOperationReply> m_requests;

        protected SwiftClient()
        {
            RequestRetries = 3;
        }

        protected SwiftClient(SwiftConnector connector) : this()
        {
            Connector = connector;
        }

        public override bool Open()
        {
            // A new request table on every open; Close disposes it.
            m_requests = new RequestProcessor<Guid, SwiftDeviceOperationReply>(this + "_RequestProcessor");
            return base.Open();
        }

        public override void Close()
        {
            base.Close();
            m_requests?.Dispose();
        }

        /// <summary>
        /// Sends a request without waiting for its reply; a request without an id gets the next
        /// one.
        /// </summary>
        public virtual void Send(SwiftDeviceOperationRequest message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            if (message.MessageId < 0)
            {
                message.MessageId = NextRequestId();
            }

            base.Send(message);
        }

        /// <summary>
        /// Sends the request and waits for its reply.
        /// </summary>
        /// <exception cref="SwiftDeviceErrorReplyException">The device answered with an error reply.</exception>
        /// <exception cref="SwiftDeviceRequestTimeOutException">No reply came after the last retry.</exception>
        public virtual SwiftDeviceOperationReply Request(SwiftDeviceOperationRequest request)
        {
            return Request(request, RequestRetries, TimeOut);
        }

        internal virtual SwiftDeviceOperationReply Request(SwiftDeviceOperationRequest request, byte retries)
        {
            return Request(request, retries, TimeOut);
        }

        internal virtual SwiftDeviceOperationReply Request(SwiftDeviceOperationRequest request, byte retries, int timeOut)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (!IsOpen || m_requests == null)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            if (!request.ReplyExpected)
            {
                Send(request);
                return null;
            }

            request.MessageId = NextRequestId();
            var requestId = MakeRequestId(request);
            if (!m_requests.StartWait(requestId))
            {
                throw new SwiftDeviceOperationRejectedException("It is impossible to put a request in the queue.", request, this);
            }

            try
            {
                for (byte attempt = 0; attempt < retries && IsOpen; attempt++)
                {
                    Send(request);
                    var reply = m_requests.WaitOne(requestId, timeOut);
                    if (reply != null)
                    {
                        if (reply.Opcode == SwiftOpcodes.Error)
                        {
                            throw new SwiftDeviceErrorReplyException(request, reply, this);
                        }

                        return reply;
                    }
                }
            }
            finally
            {
                m_requests?.StopWait(requestId);
            }

            if (!IsOpen)
            {
                throw new SwiftDeviceOperationRejectedException("Conector state :" + Connector.State, request, this);
            }

            throw new SwiftDeviceRequestTimeOutException("Request unique id : " + request.RequestId, request, this);
        }

        internal SwiftDeviceOperationReply RequestInternal(SwiftDeviceOperationRequest request, byte retries, int timeOut)
        {
            return Request(request, retries, timeOut);
        }

        /// <summary>
        /// For clients that poll their connector: drops requests no longer waited for. A request
        /// leaves the table when its wait ends, so there is nothing left to drop here.
        /// </summary>
        protected void PurgeAsyncQueue()
        {
        }

        /// <summary>
        /// Next request id; the frame holds one byte of it.
        /// </summary>
        protected virtual int NextRequestId()
        {
            return Interlocked.Increment(ref m_requestId) & 0xFF;
        }

        /// <summary>
        /// Key that pairs a reply with its request: by default the request id alone.
        /// </summary>
        protected virtual Guid MakeRequestId(SwiftDeviceOperationMessage message)
        {
            return new Guid(message.MessageId, 0, 0, new byte[8]);
        }

        /// <summary>
        /// A reply goes to the request that waits for it; any other message is raised as
        /// DataReceived.
        /// </summary>
        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            if (args?.Data == null || args.Data.Length == 0)
            {
                Trace.TraceError(this + " Incoming message is null " + swiftConnector);
                return;
            }

            SwiftMessage message;
            try
            {
                message = SwiftMessage.CreateMessage(args.Data);
            }
            catch (Exception e)
            {
                Trace.TraceError(this + " Exception occurred on SwiftMessage creation: " + Environment.NewLine + e);
                return;
            }

            var reply = message as SwiftDeviceOperationReply;
            if (reply != null)
            {
                var requests = m_requests;
                if (requests == null || !requests.SetWait(MakeRequestId(reply), reply))
                {
                    Trace.TraceWarning("{0} Reply without a waiting request: {1}", this, reply.Dump());
                }
            }
            else if (!(message is SwiftUnknownMessage))
            {
                OnDataReceived(message);
            }
        }

        /// <summary>
        /// Bytes of data that one request can carry.
        /// </summary>
        public uint CalculateMessagePayloadSize()
        {
            return (uint)Math.Max(0, MaxMessageSize - SwiftDeviceOperationMessage.PayloadOffset - RequestParametersLength);
        }

        public override SwiftDeviceInfo GetDeviceInfo()
        {
            var reply = Request(new SwiftDeviceOperationRequest(SwiftOpcodes.ReadOrWriteDeviceInfo)) as SwiftDeviceInfoReply;
            if (reply == null)
            {
                throw new SwiftDeviceIoException("Device info reply expected", this);
            }

            return new SwiftDeviceInfo(reply.DeviceInfo);
        }

        /// <summary>
        /// Writes the device info block the licence server encrypted for the device and returns
        /// the info the device then holds.
        /// </summary>
        public SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData)
        {
            return this.SetDeviceInfo(encryptedServerData, null);
        }

        public override void SystemReset()
        {
            // The device restarts at once and does not answer.
            Send(new SwiftDeviceSystemResetRequest());
        }

        /// <summary>
        /// Sends the payload to be echoed and returns the round trip in milliseconds, negative
        /// when the echo differs from the payload.
        /// </summary>
        public virtual long Ping(byte[] payload)
        {
            if (payload == null)
            {
                throw new ArgumentNullException(nameof(payload));
            }

            var watch = Stopwatch.StartNew();
            var reply = Request(new SwiftDeviceEchoRequest(payload), 1);
            watch.Stop();
            return payload.SequenceEqual(reply.Payload) ? watch.ElapsedMilliseconds : -watch.ElapsedMilliseconds;
        }

        /// <summary>
        /// Firmware update over the device's update buffer: the image in chunks, then the apply
        /// request with its length and CRC16.
        /// </summary>
        public virtual void UpdateFirmwareV2(SwiftFirmware firmware, SwiftDevice device, SwiftProgress progress)
        {
            if (firmware == null)
            {
                throw new ArgumentNullException(nameof(firmware));
            }

            SwiftDt500TrackerCommands.UpdateFirmware(this, firmware, progress);
        }

        /// <summary>
        /// Firmware update of the serial trackers.
        /// </summary>
        public virtual void UpdateFirmware(SwiftFirmware firmware, SwiftProgress progress)
        {
            if (firmware == null)
            {
                throw new ArgumentNullException(nameof(firmware));
            }

            SwiftUpdateFirmwarev2Commands.UpdateFirmware(this, firmware, progress);
        }

        /// <summary>
        /// The client a device that is not known yet is asked through, for its info.
        /// </summary>
        public static SwiftClient CreateDefaultClient(ref SwiftConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            SwiftClient client;
            switch (connection)
            {
                case SwiftSerialConnection serial:
                    client = new SwiftSerialClient(serial, 256, 200);
                    break;
                case SwiftHidConnection hid:
                    client = new SwiftHidClient(hid, 256, 200);
                    break;
                case SwiftXnlTcpConnection xnlTcp:
                    client = new SwiftObXcmpTcpClient(ref xnlTcp, 256, 700);
                    connection = xnlTcp;
                    break;
                case SwiftCaiConnection cai:
                    client = new SwiftRoIpClient(ref cai, 256, 200);
                    connection = cai;
                    break;
                case SwiftNrfConnection nrf:
                    client = new SwiftXcmpNrfClient(ref nrf, 256, 200);
                    connection = nrf;
                    break;
                case SwiftGsmConnection gsm:
                    client = new SwiftGsmClient(gsm, 1432);
                    break;
                case SwiftRalrenexConnection ralrenex:
                    client = new SwiftRalrenexClient(ref ralrenex, 500);
                    connection = ralrenex;
                    break;
                case SwiftAUdpConnection audp:
                    client = new SwiftAUdpClient(ref audp, 256, 200);
                    connection = audp;
                    break;
                case SwiftIpRemoteConnection remote:
                    client = new SwiftObUdpClient(ref remote, 256, 200);
                    connection = remote;
                    break;
                default:
                    throw new SwiftDeviceUnsupportedConnectionException(typeof(SwiftClient), connection);
            }

            client.RequestRetries = 1;
            return client;
        }
    }
}
