/*
 * Listens on the connection's endpoint and serves one TCP client at a time. Open binds and
 * listens, then starts a background accept thread. Each accepted socket replaces the current
 * stream and gets its own background receive thread, which raises data events tagged with the
 * sender's address and port. Send and GetStream always use the most recently accepted stream.
 * Close runs once through an atomic state swap. It disposes the listening socket and the stream,
 * which breaks the blocking Accept; that loop then calls Close again, and the second call does
 * nothing.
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
    public class SwiftTcpServerStreamConnector : SwiftConnector
    {
        private readonly SwiftTcpConnection m_connection;
        /// <summary>
        /// Null until the first client connects. A Send before then fails inside the try, so it
        /// surfaces as SwiftDeviceIoException, and GetStream returns null.
        /// </summary>
        private NetworkStream m_stream;
        private Socket m_serverSocket;

        public SwiftTcpServerStreamConnector(SwiftTcpConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            m_connection = connection;

            TimeOut = 100;
            HandshakeTimeOut = 100;
        }

        public override SwiftConnection Connection => m_connection;

        public override int MaxMessageSize => int.MaxValue;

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
            m_serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
            {
                NoDelay = true
            };

            m_serverSocket.Bind(m_connection.EndPoint);
            // Backlog of one: at most one pending connection waits while another is being
            // accepted.
            m_serverSocket.Listen(1);

            // A background thread, so it does not keep the process alive.
            new Thread(accept_thread)
            {
                IsBackground = true,
                Name = $"TCP Accept {m_serverSocket.LocalEndPoint}"
            }.Start();

            ConnectorState = (int)ConnectorStates.Opened;
            return true;
        }

        private void accept_thread()
        {
            while (State != ConnectorStates.Closed)
            {
                try
                {
                    var sock = m_serverSocket.Accept();

                    // The stream owns its socket, so disposing it also closes the previous
                    // client's socket. From then on, Send only reaches the newest client.
                    m_stream?.Dispose();
                    // Passing true makes the stream own the socket, so disposing the stream closes
                    // the socket too.
                    m_stream = new NetworkStream(sock, true);

                    // The accepted socket is passed as the thread argument, which rx_thread casts
                    // back.
                    new Thread(rx_thread)
                    {
                        IsBackground = true,
                        Name = $"TCP RX {sock.LocalEndPoint}"
                    }.Start(sock);
                }
                catch (SocketException e)
                {
                    // Any failure while accepting closes the whole connector. Reset, interrupted
                    // or aborted (also seen when Close disposes the listener) count as normal
                    // termination; other errors are traced as internal.
                    if (e.SocketErrorCode == SocketError.ConnectionReset || e.SocketErrorCode == SocketError.Interrupted || e.SocketErrorCode == SocketError.ConnectionAborted)
                    {
                        Close(CloseReason.RxThreadTreminated);
                    }
                    else
                    {
                        System.Diagnostics.Trace.TraceError("{0}. Exception: {1}", this, e);
                        Close(CloseReason.InternalError);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceError("{0}. Exception: {1}", this, e);
                    Close(CloseReason.InternalError);
                }
            }
        }

        private void rx_thread(object obj)
        {
            var sock = (Socket)obj;

            // Runs per client and ends when that socket disconnects or the connector closes; it
            // does not close the connector itself.
            while (sock.Connected && State != ConnectorStates.Closed)
            {
                try
                {
                    // Each pass gets a fresh buffer, so an array already handed to listeners is
                    // never overwritten.
                    var buff = new byte[sock.ReceiveBufferSize];
                    // ReceiveFrom fills this placeholder with the peer's address and port.
                    EndPoint endpoint = new IPEndPoint(IPAddress.Any, 0);

                    // A zero-byte read means the peer shut down cleanly. Here it raises no event,
                    // and the socket is closed so the loop exits.
                    int sz = sock.ReceiveFrom(buff, ref endpoint);

                    if (sz == 0)
                    {
                        sock.Close();
                        break;
                    }

                    if (sz > 0)
                    {
                        // Trimmed to the bytes read; for example, if 12 bytes arrive, listeners
                        // get a 12-element array.
                        Array.Resize(ref buff, sz);
                        var socketEndpoint = (IPEndPoint)endpoint;
                        // Unlike the serial connector, events carry the peer's address rather than
                        // the listening connection.
                        OnDataRecevied(new ConnectorDataRecievedEventArgs(buff,
                            new SwiftTcpConnection(socketEndpoint.Address, (ushort)socketEndpoint.Port)));
                    }

                }
                catch (SocketException e)
                {
                    // A dropped client closes only its own socket; the connector stays open and
                    // the accept loop waits for the next client. Other errors are traced and the
                    // loop retries.
                    if (e.SocketErrorCode == SocketError.ConnectionReset || e.SocketErrorCode == SocketError.Interrupted || e.SocketErrorCode == SocketError.ConnectionAborted)
                    {
                        sock.Close();
                    }
                    else
                    {
                        System.Diagnostics.Trace.TraceError("{0}. Exception: {1}", this, e);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceError("{0}. Exception: {1}", this, e);
                }
            }
        }

        protected override void Close(CloseReason closeReason)
        {
            if (Interlocked.Exchange(ref ConnectorState, (int)ConnectorStates.Closed) != (int)ConnectorStates.Closed)
            {
                try
                {
                    // Disposing the listener unblocks the pending Accept.
                    m_serverSocket?.Dispose();
                    m_stream?.Dispose();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError("{0}.Close({2}) {1}", this, ex, closeReason);
                }

                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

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
