using System;
using System.Collections.Generic;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    /// <summary>
    /// XCMP connector carried over XNL on top of UDP to one remote endpoint.
    /// </summary>
    public class SwiftXcmpUdpConnector : SwiftXcmpConnector
    {
        public override SwiftConnection Connection { get; }

        protected internal override SwiftXnlConnector XnlConnector { get; }

        protected SwiftXcmpUdpConnector(SwiftIpRemoteConnection endPoint) : base()
        {
            if (endPoint == null)
                throw new ArgumentNullException(nameof(endPoint));

            // Wildcard and none addresses are refused because a socket cannot be connected to
            // them.
            if (
                endPoint.Address.Equals(IPAddress.Any) ||
                endPoint.Address.Equals(IPAddress.None)
            )
                throw new ArgumentOutOfRangeException(nameof(endPoint), endPoint,
                    $"Socket can not be connected to {nameof(IPAddress.Any)} or {nameof(IPAddress.Broadcast)}");

            if (endPoint.Port == 0)
                throw new ArgumentOutOfRangeException(nameof(endPoint), endPoint,
                    "Port can not be 0.");

            Connection = endPoint;

            // Create the UDP Connector that the XCMP will ride over
            SwiftConnector udpConnector = new SwiftUdpConnector(endPoint);

            // Create an XNL ontop of UDP
            XnlConnector = new SwiftXnlConnector(udpConnector)
            {
                Retries = 5,
                Timeout = 600
            };

            // Overall timeouts follow from the XNL settings: 600 * 5 = 3000 for a request and 3000
            // * 5 = 15000 for the handshake.
            TimeOut = (int) XnlConnector.Timeout * XnlConnector.Retries;
            HandshakeTimeOut = (int) XnlConnector.Timeout *
                               XnlConnector.Retries *
                               5;
        }

        protected override bool Open()
        {
            Sessions = new Dictionary<byte, XcmpDataSession>();
            XnlConnector.Disconnected += XnlConnectorOnDisconnected;
            XnlConnector.DataReceived += XnlConnectorOnDataReceived;
            if (!XnlConnector.Open())
            {
                return false;
            }

            ConnectorState = (int)ConnectorStates.Opened;
            return true;
        }

        /// <summary>
        /// The link counts as open once XNL is; init broadcasts need no answer.
        /// </summary>
        protected override void ProcessDevinitsMessage(DeviceInitStatusBroadcastMessage deviceInit)
        {
        }

        /// <summary>
        /// Reuses an already registered connector for the same connection when one is found,
        /// otherwise builds and registers a new one; lookup and add happen under one lock.
        /// </summary>
        public static SwiftXcmpUdpConnector Create(SwiftIpRemoteConnection connection)
        {
            lock (AllocatedConnectors)
            {
                SwiftXcmpUdpConnector connector = LookupConnecotr(connection) as SwiftXcmpUdpConnector;

                if (connector == null)
                {
                    connector = new SwiftXcmpUdpConnector(connection);
                    AllocatedConnectors.Add(connector);
                }

                return connector;
            }
        }
    }
}
