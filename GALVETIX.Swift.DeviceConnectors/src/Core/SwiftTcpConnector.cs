using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// TCP client connector: the bytes read from the stream are raised as they arrive, so a
    /// protocol above splits them into messages.
    /// </summary>
    public class SwiftTcpConnector : SwiftConnector
    {
        private const int ReceiveBufferSize = 4096;

        private readonly SwiftIpConnection m_connection;
        private Socket m_socket;
        private Thread m_rxThread;

        public SwiftTcpConnector(SwiftIpConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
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

        protected override bool Open()
        {
            try
            {
                m_socket = new Socket(m_connection.EndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
                m_socket.Connect(m_connection.EndPoint);
            }
            catch (SocketException ex)
            {
                Trace.TraceWarning($"{this}.Open() {ex.SocketErrorCode}");
                m_socket?.Close();
                m_socket = null;
                return false;
            }

            ConnectorState = (int)ConnectorStates.Opened;
            m_rxThread = new Thread(receive) { IsBackground = true, Name = ToString() };
            m_rxThread.Start(m_socket);
            return true;
        }

        protected override void Close(CloseReason closeReason)
        {
            if (Interlocked.Exchange(ref ConnectorState, (int)ConnectorStates.Closed) != (int)ConnectorStates.Closed)
            {
                try
                {
                    m_socket?.Close();
                    m_socket = null;
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"{this}.Close({closeReason}) {ex}");
                }

                OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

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
                m_socket.Send(data);
            }
            catch (Exception ex)
            {
                throw new SwiftDeviceIoException("Exception occurred", ex, this);
            }
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            Send(data);
        }

        private void receive(object state)
        {
            var socket = (Socket)state;
            var buffer = new byte[ReceiveBufferSize];
            try
            {
                while (ConnectorState == (int)ConnectorStates.Opened)
                {
                    var read = socket.Receive(buffer);
                    if (read <= 0)
                    {
                        // Close drops its socket, so a receive of one closed before the connector
                        // was opened again ends here; it must not close the socket now in use.
                        if (socket == m_socket)
                            Close(CloseReason.DeviceRemoved);
                        return;
                    }

                    var data = new byte[read];
                    Buffer.BlockCopy(buffer, 0, data, 0, read);
                    OnDataRecevied(new ConnectorDataRecievedEventArgs(data, m_connection));
                }
            }
            catch (Exception ex)
            {
                if (ConnectorState != (int)ConnectorStates.Closed && socket == m_socket)
                {
                    Trace.TraceError($"{this} {ex}");
                    Close(CloseReason.RxThreadTreminated);
                }
            }
        }
    }
}
