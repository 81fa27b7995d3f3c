using System;
using System.Net;
using System.Net.Sockets;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// UDP connector to one remote endpoint: sends go to the connection's endpoint (or to the one
    /// given to SendTo), datagrams from anyone are raised with their source.
    /// </summary>
    public class SwiftUdpConnector : SwiftUdpBaseConnector
    {
        private readonly SwiftIpConnection m_connection;

        public SwiftUdpConnector(SwiftIpConnection connection)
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

        protected override bool Open()
        {
            BaseSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            BaseSocket.Bind(m_connection.LocalEndPoint ?? new IPEndPoint(IPAddress.Any, 0));
            ConnectorState = (int)ConnectorStates.Opened;
            ReadAsync();
            return true;
        }

        public override void Send(byte[] data)
        {
            SendTo(data, m_connection);
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            var ipDestination = destination as SwiftIpConnection;
            if (ipDestination == null)
            {
                throw new ArgumentOutOfRangeException(nameof(destination), "Connection to " + destination + " is not suported.");
            }

            if (ConnectorState != (int)ConnectorStates.Opened)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            int sent;
            try
            {
                sent = BaseSocket.SendTo(data, ipDestination.EndPoint);
            }
            catch (Exception ex)
            {
                throw new SwiftDeviceIoException("Exception ocurred", ex, this);
            }

            if (sent != data.Length)
            {
                throw new SwiftDeviceIoException(this);
            }
        }

        /// <summary>
        /// Returns the shared connector for the connection or creates one; the connection stays as
        /// it is.
        /// </summary>
        public static SwiftUdpConnector Create<T>(ref T connection) where T : SwiftIpConnection
        {
            return Create((SwiftIpConnection)connection);
        }

        /// <summary>
        /// Returns the shared connector for the connection or creates one.
        /// </summary>
        public static SwiftUdpConnector Create(SwiftIpConnection connection)
        {
            lock (AllocatedConnectors)
            {
                var connector = LookupConnecotr(connection) as SwiftUdpConnector;
                if (connector == null)
                {
                    connector = new SwiftUdpConnector(connection);
                    AllocatedConnectors.Add(connector);
                }

                return connector;
            }
        }
    }
}
