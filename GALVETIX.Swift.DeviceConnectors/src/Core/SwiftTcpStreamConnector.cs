/*
 * Connects as a TCP client to one fixed remote endpoint and exposes the connected NetworkStream.
 * The constructor rejects unroutable addresses and port 0. Open makes a single connect attempt and
 * reports failure by returning false instead of throwing. Send writes straight to the stream.
 * Nothing here reads the socket or raises data events, so incoming data is read through GetStream.
 * Close disposes the stream once and raises a disconnected event.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    using Stream = System.IO.Stream;

    /// <summary>
    /// Simplistic stream based tcp connector, no buffering. client version.
    /// </summary>
    public class SwiftTcpStreamConnector : SwiftConnector
    {
        private readonly SwiftTcpConnection m_connection;
        private NetworkStream m_stream;

        public SwiftTcpStreamConnector(SwiftTcpConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            if (connection.Address.Equals(IPAddress.Any) || connection.Address.Equals(IPAddress.None))
            {
                throw new ArgumentOutOfRangeException(nameof(connection), connection, "Socket can not be connected to Any or Broadcast");
            }

            if (connection.Port == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(connection), "Port == 0");
            }

            m_connection = connection;

            TimeOut = 100;
            HandshakeTimeOut = 100;
        }

        public override SwiftConnection Connection => m_connection;

        public override int MaxMessageSize => int.MaxValue;

        /// <summary>
        /// Set to true to suppress tracing of unexpected connect errors; refused, timed-out and
        /// not-a-socket errors are never traced.
        /// </summary>
        public bool OpenQuiet { get; set; }

        public override void Send(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (ConnectorState != (int)ConnectorStates.Opened)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            try
            {
                m_stream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                throw new SwiftDeviceIoException("Exception occurred", ex, this);
            }
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            throw new NotImplementedException();
        }

        protected override bool Open()
        {
            try
            {
                var sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
                {
                    NoDelay = true
                };

                // Blocks until connected or until the attempt fails with a SocketException.
                sock.Connect(m_connection.EndPoint);
                // The stream owns the socket, so Close disposing the stream also closes the
                // socket.
                m_stream = new NetworkStream(sock, true);

                ConnectorState = (int)ConnectorStates.Opened;
                return true;
            }
            catch (SocketException ex)
            {
                switch (ex.SocketErrorCode)
                {
                    // These three return false silently whatever OpenQuiet is set to.
                    case SocketError.NotSocket:
                    case SocketError.TimedOut:
                    case SocketError.ConnectionRefused:
                        break;
                    default:
                        {
                            if (!OpenQuiet)
                            {
                                System.Diagnostics.Trace.TraceError($"{this}.Open() {ex}");
                            }
                        }
                        break;
                }
            }
            // The state stays unchanged on failure, so Send and GetStream keep rejecting calls.
            // Exceptions other than SocketException are not caught here and propagate.
            return false;
        }

        protected override void Close(CloseReason closeReason)
        {
            // Only the first call that switches the state to Closed disposes and raises the event;
            // later calls do nothing.
            if (Interlocked.Exchange(ref ConnectorState, (int)ConnectorStates.Closed) != (int)ConnectorStates.Closed)
            {
                try
                {
                    m_stream?.Dispose();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError("{0}.Close({2}) {1}", this, ex, closeReason);
                }

                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

        /// <summary>
        /// Throws InvalidOperationException unless Open succeeded and Close has not run yet.
        /// </summary>
        public override Stream GetStream()
        {
            if (ConnectorState != (int)ConnectorStates.Opened)
            {
                throw new InvalidOperationException();
            }

            return m_stream;
        }
    }
}
