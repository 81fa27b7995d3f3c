using System;
using System.Net;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.TXRXControl;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    /// <summary>
    /// ST002
    /// </summary>
    public class SwiftSt002TransferClient : SwiftSt002XcmpTcpClient
    {
        /// <summary>
        /// Audio data received 
        /// </summary>
        internal event AudioDataReceivedEventHandler AudioFrameReceived;

        /// <summary>
        /// Matches replies to requests by the one-byte transaction id; it exists only between Open
        /// and Close.
        /// </summary>
        private RequestProcessor<byte, XcmpMessage> m_requests;

        /// <summary>
        /// Audio data received Event Handler
        /// </summary>
        /// <param name="sender">Client</param>
        /// <param name="args">Data</param>
        public delegate void AudioDataReceivedEventHandler(object sender, ConnectorDataRecievedEventArgs args);

        /// <summary>
        /// Incoming and outgoing traffic is told apart by these UDP ports: two audio ports and one
        /// XCMP port.
        /// </summary>
        private const ushort AudioPort = 20000;
        private const ushort AudioStreamPort = 20010;
        private const ushort XcmpPort = 20001;
        /// <summary>
        /// Size of the XNL header that a rendered XcmpMessage carries before its XCMP payload.
        /// </summary>
        private const int HeaderSize = 14;
        /// <summary>
        /// Starts at 1 and is pre-incremented, so the first id handed out is 2.
        /// </summary>
        private byte m_nextRequestId = 1;

        /// <summary>
        /// Constructor Of Command Client Over Xcmp Over Tcp
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="maxMessageSize">Max message size</param>
        /// <param name="timeout">Device request timeout</param>
        /// <exception cref="ArgumentNullException"><paramref name="connection"/> is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="connection"/> is not valid.</exception>
        public SwiftSt002TransferClient(ref SwiftXnlTcpConnection connection, int maxMessageSize, int timeout)
            : base(ref connection, maxMessageSize, timeout)
        {
        }

        /// <summary>
        /// Opens connection
        /// </summary>
        public override bool Open()
        {
            // The processor is created before the base opens, so replies that arrive as soon as
            // the link is up have somewhere to land.
            m_requests = new RequestProcessor<byte, XcmpMessage>("ST002Transfer");
            return base.Open();
        }

        protected override void Close(CloseReason reason)
        {
            // The base is closed first, so no more data arrives while the processor is disposed.
            base.Close(reason);
            m_requests?.Dispose();
            m_requests = null;
        }

        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            // Every packet routed here must come from an IP source; the cast throws for any other
            // source type.
            SwiftIpConnection udpEndPoint = (SwiftIpConnection)args.Source;
            // Both audio ports raise the same event and bypass XCMP parsing.
            if (udpEndPoint.Port == AudioStreamPort)
            {
                AudioFrameReceived?.Invoke(this, args);
                return;
            }
            if (udpEndPoint.Port == AudioPort)
            {
                AudioFrameReceived?.Invoke(this, args);
                return;
            }
            // An XCMP datagram is one transaction-id byte followed by the bare XCMP payload, with
            // no XNL header.
            if (udpEndPoint.Port == XcmpPort)
            {
                byte transactionId = args.Data[0];
                // Rebuilds a full XNL frame so XnlMessage.CreateMessage can parse it. Example: 6
                // data bytes give 14 + 6 - 1 = 19 bytes.
                byte[] xcmpBytes = new byte[HeaderSize + args.Data.Length - 1];
                // Writes 11 as a big-endian value at offset 2 and the protocol type at offset 4;
                // every other header byte stays zero.
                SwiftFormatter.WriteBeUInt16(xcmpBytes, 2, 11);
                xcmpBytes[4] = (byte)XnlProtocolTypes.Xcmp;
                Array.Copy(args.Data, 1, xcmpBytes, HeaderSize, args.Data.Length - 1);

                XcmpMessage message = (XcmpMessage)XnlMessage.CreateMessage(xcmpBytes);
                // Hands the reply to the caller waiting on this id; a reply for an id nobody waits
                // on is handed over all the same.
                m_requests.SetWait(transactionId, message);
                return;
            }
            // Data from any other port goes to the normal XCMP-over-TCP handling.
            base.ProcessDataReceived(swiftConnector, args);

        }

        /// <summary>
        /// Send <see cref="TransmitControlRequestMessage"/> and get response
        /// </summary>
        /// <param name="request">PTT request</param>
        /// <returns>null if the response is not received according to the timeout</returns>
        public XcmpReplyMessage Request(TransmitControlRequestMessage request)
        {
            return post_request(request);
        }

        /// <summary>
        /// Send <see cref="SuperBundleRequestMessage"/> and get response
        /// </summary>
        /// <param name="request">Super bundle request</param>
        /// <returns>null if the response is not received according to the timeout</returns>
        public XcmpReplyMessage Request(SuperBundleRequestMessage request)
        {
            return post_request(request);
        }

        /// <summary>
        /// Send <see cref="XcmpMessage"/> and get response
        /// </summary>
        /// <param name="request">Command</param>
        /// <returns></returns>
        private XcmpReplyMessage post_request(XcmpMessage request)
        {
            // Without a route to the optional board there is no address to send to, so the request
            // fails at once.
            SwiftXnlEndPoint route = XcmpConnector.GetRoute(XnlDeviceTypes.OptionalBoard);
            if (route == null)
                throw new SwiftDeviceConnectorException("Optional board not found", this);
            SwiftXnlEndPoint xnlUdpEndPoint = new SwiftXnlEndPoint(route.XnlEndPoint, IPAddress.Any, XcmpPort, XnlProtocolTypes.Xcmp);

            byte[] message = request.Render();
            // Drops the 14-byte XNL header and keeps one leading byte for the transaction id.
            // Example: a 20-byte render gives 7 bytes, a 6-byte payload after the id.
            byte[] xcmpBytes = new byte[message.Length - HeaderSize + 1];
            Array.Copy(message, HeaderSize, xcmpBytes, 1, xcmpBytes.Length - 1);

            byte requestId;
            DateTime endWaiting = DateTime.Now.AddMilliseconds(TimeOut);
            // Retries until a free transaction id is reserved; it stops on close or once TimeOut
            // ms have passed, since all ids may be in use.
            do
            {
                if (!IsOpen)
                    throw new SwiftDeviceOperationRejectedException(request, this);

                if (DateTime.Now > endWaiting)
                    throw new SwiftDevicePostMessageException("It is impossible to put a request in the queue.", request, this);
                requestId = NextTransactionId();
            }
            while (!m_requests.StartWait(requestId));

            // The id is written only after StartWait succeeds, so the reply cannot arrive before
            // it is awaited.
            xcmpBytes[0] = requestId;
            try
            {
                XcmpConnector.SendTo(xcmpBytes, xnlUdpEndPoint);

                // One wait of TimeOut ms; the id-reservation loop above may already have used part
                // of the same budget.
                XcmpReplyMessage replyMessage = (XcmpReplyMessage)m_requests.WaitOne(requestId, TimeOut);
                if (replyMessage != null)
                    return replyMessage;
            }
            finally
            {
                // Always frees the id, even when sending throws, so the id can be reused.
                m_requests.StopWait(requestId);
            }
            // Reached only when no reply came within the timeout.
            throw new SwiftDeviceRequestTimeOutException($"Request id : {request.TransactionId}", (Messages.Message)request, this);
        }

        /// <summary>
        /// Create and send message packed audio <see cref="StreamAudioCommandFrame"/>
        /// </summary>
        /// <param name="frameBytes">Frame bytes</param>
        /// <exception cref="SwiftDeviceOperationRejectedException"><see cref="SwiftDevice.IsOpen"/> is not equal true.</exception>
        /// <exception cref="SwiftDeviceConnectorException">An error occurred while sending</exception>
        public void SendAudio(byte[] frameBytes)
        {
            // No null check here, unlike post_request: without a route this throws
            // NullReferenceException.
            SwiftXnlEndPoint route = XcmpConnector.GetRoute(XnlDeviceTypes.OptionalBoard);

            SwiftXnlEndPoint xnlUdpEndPoint = new SwiftXnlEndPoint(route.XnlEndPoint, IPAddress.Any, AudioPort, XnlProtocolTypes.Xcmp);
            XcmpConnector.SendTo(frameBytes, xnlUdpEndPoint);
        }
        /// <summary>
        /// Create and send message packed audio <see cref="SwiftAmbeAudioFrame"/>
        /// </summary>
        /// <param name="message">Audio frame message</param>
        /// <exception cref="SwiftDeviceOperationRejectedException"><see cref="SwiftDevice.IsOpen"/> is not equal true.</exception>
        /// <exception cref="SwiftDeviceConnectorException">An error occurred while sending</exception>
        public void SendAudio(SwiftAmbeAudioFrame message)
        {
            SwiftXnlEndPoint route = XcmpConnector.GetRoute(XnlDeviceTypes.OptionalBoard);

            SwiftXnlEndPoint xnlUdpEndPoint = new SwiftXnlEndPoint(route.XnlEndPoint, IPAddress.Any, AudioPort, XnlProtocolTypes.Xcmp);
            XcmpConnector.SendTo(message.Render(), xnlUdpEndPoint);
        }
        /// <summary>
        /// Create and send message packed audio <see cref="StreamAudioCommandFrame"/>
        /// </summary>
        /// <param name="message">Audio frame message</param>
        /// <exception cref="SwiftDeviceOperationRejectedException"><see cref="SwiftDevice.IsOpen"/> is not equal true.</exception>
        /// <exception cref="SwiftDeviceConnectorException">An error occurred while sending</exception>
        public void SendAudio(SwiftAudioStreamOutCommandFrame message)
        {
            SwiftXnlEndPoint route = XcmpConnector.GetRoute(XnlDeviceTypes.OptionalBoard);

            // Stream frames go to the stream port and carry only the payload, while the other two
            // SendAudio overloads use AudioPort.
            SwiftXnlEndPoint xnlUdpEndPoint = new SwiftXnlEndPoint(route.XnlEndPoint, IPAddress.Any, AudioStreamPort, XnlProtocolTypes.Xcmp);
            XcmpConnector.SendTo(message.RenderPayload(), xnlUdpEndPoint);
        }

        /// <summary>
        /// Ids cycle 2..254 and then 1; 0 and 0xFF are never returned. Callers must not run this
        /// concurrently, since the counter is not synchronized.
        /// </summary>
        private byte NextTransactionId()
        {
            m_nextRequestId++;
            // On the way from 0xFE to 0xFF the id wraps to 1, so 0xFF is never used.
            if (m_nextRequestId == 0xFF)
                m_nextRequestId = 1;
            return m_nextRequestId;
        }
    }
}
