using System;
using System.Net;
using System.Net.Sockets;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Core
{
    /// <summary>
    /// Implements a connector for udp socket connections as a listener only.
    /// </summary>
    public class SwiftUdpListenerConnector : SwiftUdpBaseConnector
    {
        private SwiftIpRemoteConnection m_localInterface;

        /// <summary>
        /// Returns a bound and listening ip interface (port) represented as <see cref="SwiftIpRemoteConnection"/>.
        /// </summary>
        public override SwiftConnection Connection => m_localInterface;

        /// <summary>
        /// The constructor is private, so instances come only from Create and are shared through
        /// AllocatedConnectors.
        /// </summary>
        private SwiftUdpListenerConnector(SwiftIpRemoteConnection localInterface)
        {
            if (localInterface == null)
            {
                throw new ArgumentNullException(nameof(localInterface));
            }

            TimeOut = 100;
            HandshakeTimeOut = 100;
            m_localInterface = localInterface;
        }

        /// <summary>
        /// Sends a request to another device.
        /// </summary>
        /// <param name="data">Request.</param>
        /// <param name="swiftIpEndPoint">Remote interface from which request was received and now is about to be send to.</param>
        public override void SendTo(byte[] data, SwiftConnection swiftIpEndPoint )
        {
            // Only SwiftIpConnection destinations are accepted. Data is passed to SendTo as it is,
            // with no null check and no state check.
            var swiftEndPoint = swiftIpEndPoint as SwiftIpConnection;
            if (swiftEndPoint == null) throw new ArgumentException(nameof(swiftIpEndPoint));

            BaseSocket.SendTo(data, swiftEndPoint.EndPoint);
        }

        /// <summary>
        /// Opens a udp port.
        /// Opens udp port using <see cref="Connection"/>.
        /// </summary>
        protected override bool Open()
        {
            // DontFragment makes the sender drop a datagram larger than the path MTU instead of
            // splitting it. This matches MaxMtuMessageSize.
            BaseSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
            {
                DontFragment = true
            };

            BaseSocket.Bind(m_localInterface.EndPoint);

            // update local interface endpoint
            var local = (IPEndPoint)BaseSocket.LocalEndPoint;
            // After Bind, the real endpoint is read back, so port 0 becomes the port the system
            // actually assigned. Connection then reports that port, and later lookups compare
            // against it.
            m_localInterface = new SwiftIpRemoteConnection(local.Address, (ushort)local.Port);

            // begin async reading.
            ReadAsync();
            ConnectorState = (int)ConnectorStates.Opened;

            return true;
        }

        /// <summary>
        /// Creates UDP connector.
        /// </summary>
        public static SwiftUdpListenerConnector Create(SwiftIpRemoteConnection connection)
        {
            // The lookup and the add happen under one lock, so each endpoint gets a single shared
            // listener.
            lock (AllocatedConnectors)
            {
                var connector = (SwiftUdpListenerConnector)LookupConnecotr(connection);

                if (connector == null)
                {
                    connector = new SwiftUdpListenerConnector(connection);
                    AllocatedConnectors.Add(connector);
                }

                return connector;
            }
        }
    }
}
