/*
 * Provides a raw test device for event-logic commands over UDP or a serial line. The device starts
 * with a fixed identity and exposes version 4 event-logic commands once connected. Its nested UDP
 * client matches replies to requests by request id. Incoming datagrams are parsed, and event-logic
 * replies are handed to a RequestProcessor on which Request blocks. Other known messages are
 * raised as ordinary data. Ping sends one echo through the same path and times it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.ElApplicationsMessages;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using System.Net;

namespace GALVETIX.Swift.DeviceConnectors.Devices.TestDevices
{
    /// <summary>
    /// Raw device implementation for EL devices.
    /// </summary>
    public class SwiftElRawDevice : SwiftDevice
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="SwiftElRawDevice"/> class.</summary>
        public SwiftElRawDevice()
        {
            // The identity uses Int32.MinValue as the uid and an empty serial-number array, so
            // DeviceInfo is set before any device has answered.
            DeviceInfo = new SwiftDeviceInfo {DeviceUid = unchecked((SwiftDeviceID)Int32.MinValue), SerialNumber = new Byte[0]};
        }
        #endregion

        #region Overriden members
        /// <summary>
        /// Static and shared by every instance, so SupportEventLogic always returns the same object
        /// that GetEventLogic passes to the commands.
        /// </summary>
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof (SwiftElCommandsV4), 4, 65535);

        public override SwiftElMemberInfo SupportEventLogic
        {
            get { return c_elInfo; }
        }

        public override SwiftElBase GetEventLogic()
        {
            // Event-logic commands need a live client; the user data and the shared member info
            // are passed in with it.
            if (Client == null) throw new SwiftDeviceNotConnectedException(this);
            return new SwiftElCommandsV4(Client, GetUserData(), c_elInfo);
        }

        protected override SwiftClient GetClient(ref SwiftIpRemoteConnection connection)
        {
            // The UDP client is built with 256 and 1500, while the serial client below is built
            // with 1000 and 200.
            return new SwiftUdpElClient(ref connection, 256, 1500);
        }

        protected override SwiftClient GetClient(SwiftSerialConnection connection)
        {
            return new SwiftSerialClient(connection,1000, 200);
        }

        public override Type[] GetInterfaces()
        {
            return new Type[] {typeof(SwiftIpRemoteConnection), typeof(SwiftSerialConnection) };
        }

        internal class SwiftUdpElClient : SwiftClient
        {
            /// <summary>
            /// Created in Open and disposed and nulled in Close, so it exists only while the client
            /// is open. ProcessDataReceived and Request both use it.
            /// </summary>
            private RequestProcessor<Int64, SwiftElRequestReplyMessage> m_requests;
            private readonly SwiftUdpConnector m_connector;
            private readonly Stopwatch m_stopwatch = new Stopwatch();
            #region Constructors

            /// <summary>Initializes a new instance of the <see cref="SwiftUdpElClient"/> class.</summary>
            /// <param name="connection">The connection.</param>
            /// <param name="maxMessageSize">Maximum size of the device message.</param>
            /// <param name="deviceTimeout">The device timeout.</param>
            internal SwiftUdpElClient(ref SwiftIpRemoteConnection connection, int maxMessageSize, int deviceTimeout)
            {
                // The port must be non-zero here; this client does not fill in a default port.
                if (connection == null) throw new ArgumentNullException("connection");
                if (connection.Port == 0) throw new ArgumentOutOfRangeException("connection", connection.Port, "Port can not be equal 0.");
                m_connector = new SwiftUdpConnector(connection);
                MaxMessageSize = maxMessageSize;
                TimeOut = deviceTimeout;
            }
            #endregion

            #region Overriden members

            public override SwiftConnector Connector
            {
                get { return m_connector; }
            }

            public override Boolean Open()
            {
                // A fresh processor is built on each Open, named after this client.
                m_requests = new RequestProcessor<Int64, SwiftElRequestReplyMessage>(this + "_RequestProcessor");
                return base.Open();
            }
            protected override void Close(CloseReason reason)
            {
                // The base close runs first, then the processor is disposed and cleared, so a
                // later Open starts with an empty one.
                base.Close(reason);
                m_requests?.Dispose();
                m_requests = null;
            }
            protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
            {
                // Filtering applies only to an XCMP connector. Data is dropped silently unless it
                // comes from an IP source on one of the listed ports, or from the any-address on
                // port 8002.
                if (swiftConnector is SwiftXcmpConnector)
                {
                    var ipInfo = args.Source as SwiftIpConnection;
                    if (ipInfo == null || !((ipInfo.Port == 4004 || ipInfo.Port == 4069 || ipInfo.Port == Swift.DeviceConnectors.Devices.NrfRemote.SwiftNrfRemoteControlDevice.DefaultNrfPort || ipInfo.Port == 4104 || ipInfo.Port == 20012) ||
                        (ipInfo.Address.Equals(IPAddress.Any) && ipInfo.Port == 8002)))
                        return;
                }
                SwiftMessage message;
                try
                {
                    // Data that cannot be parsed is traced and dropped.
                    message = SwiftMessage.CreateMessage(args.Data);
                }
                catch (Exception ex)
                {
                    Trace.TraceError("{0} Exception occurred on SwiftMessage creation: {1}", this, ex);
                    return ;
                }
                try
                {
                    var applicationMessage = message as SwiftElRequestReplyMessage;
                    if (applicationMessage != null)
                    {
                        // Hands the reply to the request waiting on the same request id, which
                        // wakes the blocked Request.
                        m_requests.SetWait(applicationMessage.RequestId, applicationMessage);
                    }
                    else if (!(message is SwiftUnknownMessage))
                    {
                        OnDataReceived(message);
                    }
                    else
                        Trace.TraceWarning("{0} SwiftMessage is unknown: {1}\n{2}", this, args, message.Dump());
                }
                catch (Exception ex) { Trace.TraceError("{0} {1}", this, ex); }
            }
            
            private SwiftElRequestReplyMessage Request(SwiftElRequestReplyMessage request, Byte retries)
            {
                return Request(request, retries, TimeOut);
            }

            /// <summary>
            /// First loops until the request id is registered with the processor, failing if the
            /// client closes or the deadline passes. It then sends up to retries times and waits up
            /// to timeOut for each. For example, with retries 2 and timeOut 1500 it sends twice,
            /// waits up to 3000 in total, then throws a timeout. The finally block always
            /// unregisters the id.
            /// </summary>
            private SwiftElRequestReplyMessage Request(SwiftElRequestReplyMessage request, Byte retries, Int32 timeOut)
            {
                if (request == null) throw new ArgumentNullException("request");
                if (retries < 1) throw new ArgumentOutOfRangeException("retries");
                // This deadline bounds only the registration loop; each send then gets its own
                // full timeOut.
                var endTime = DateTime.Now.AddMilliseconds(timeOut);
                do
                {
                    if (!IsOpen)
                        throw new SwiftDeviceOperationRejectedException(request, this);
                    if (DateTime.Now > endTime)
                        throw new SwiftDevicePostMessageException("It is impossible to put a request in the queue.", request, this);
                } while (!m_requests.StartWait(request.RequestId));
                try
                {
                    for (Byte retriesCounter = 0; retriesCounter < retries && IsOpen; retriesCounter++)
                    {
                        Send(request);
                        var replyMessage = m_requests.WaitOne(request.RequestId, timeOut);
                        if (replyMessage != null)
                        {
                            return replyMessage;
                        }
                        // On the last attempt a missing reply throws at once instead of leaving
                        // the loop.
                        if (retriesCounter + 1 >= retries)
                            throw new SwiftDeviceRequestTimeOutException("Request unique id : " + request.RequestId, request, this);
                    }
                }
                finally { m_requests.StopWait(request.RequestId); }
                // Reached only when the client is no longer open, which ends the send loop early.
                throw new SwiftDeviceOperationRejectedException("Connector state :" + m_connector.State, request, this);
            }

            public override Int64 Ping(Byte[] payload)
            {
                if (payload == null) throw new ArgumentNullException("payload");
                // NextRequestId gives the id that ProcessDataReceived uses to match the echo
                // reply.
                var request = new SwiftElEchoRequestReplyMessage(NextRequestId(), payload);

                m_stopwatch.Restart();

                // One attempt only, so a lost echo throws a timeout instead of returning a time.
                var response = Request(request, 1);

                m_stopwatch.Stop();

                // A reply whose payload differs returns the elapsed time negated. For example, a
                // mismatch after 12 ms returns -12.
                if (!payload.SequenceEqual(response.Payload))
                    return -1 * m_stopwatch.ElapsedMilliseconds;

                return m_stopwatch.ElapsedMilliseconds;

            }
            #endregion
        }
        #endregion
    }
}
