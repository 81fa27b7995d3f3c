/*
 * Checks UDP connectors on loopback using a plain UdpClient peer and reflection. A connector's
 * socket follows its DataReceived handlers: with a handler attached it has a bound socket, and
 * removing its only handler closes that socket, so each test removes what it added. Received data
 * reaches the test through the handler, and a BlockingCollection lets the test wait for it with a
 * timeout. Create for the XCMP connector is checked against the static list SwiftConnector keeps.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using Xunit;

namespace GALVETIX.Swift.DeviceConnectors.Tests
{
    /// <summary>
    /// UDP connectors on loopback: a listener receives on after an empty datagram, a closed
    /// connector closes its socket; the XCMP over UDP connector is shared and registered once.
    /// </summary>
    public class UdpConnectorTests
    {
        private static SwiftUdpListenerConnector OpenListener(SwiftConnector.DataRecievedEventHandler handler)
        {
            // Port 0 leaves the choice of port to the system, so the test sends to whatever
            // LocalEndPoint reports.
            var listener = SwiftUdpListenerConnector.Create(new SwiftIpRemoteConnection(IPAddress.Loopback, 0) { Reuse = false });
            listener.DataReceived += handler;
            return listener;
        }

        [Fact]
        public void A_listener_receives_the_datagram_that_follows_an_empty_one()
        {
            var received = new BlockingCollection<byte[]>();
            SwiftConnector.DataRecievedEventHandler handler = (sender, args) => received.Add(args.Data);
            var listener = OpenListener(handler);
            try
            {
                using (var peer = new UdpClient())
                {
                    // The zero-length datagram must raise no event and must not stop the
                    // receiving. The one-byte datagram after it must still arrive.
                    peer.Send(new byte[0], 0, listener.LocalEndPoint);
                    peer.Send(new byte[] { 7 }, 1, listener.LocalEndPoint);

                    // The first item taken must be the one-byte datagram, so an event for the
                    // empty datagram would also fail here. The wait gives up after 2000 ms.
                    Assert.True(received.TryTake(out var data, 2000));
                    Assert.Equal(new byte[] { 7 }, data);
                }
            }
            finally
            {
                // Removing the handler closes the listener's socket, as the next test shows for a
                // connector with one handler.
                listener.DataReceived -= handler;
            }
        }

        /// <summary>
        /// A UDP connector that shows the socket it opened.
        /// </summary>
        private sealed class SocketProbe : SwiftUdpConnector
        {
            public SocketProbe() : base(new SwiftIpRemoteConnection(IPAddress.Loopback, 9))
            {
            }

            /// <summary>
            /// BaseSocket is protected, so this property exposes it and lets the test look at the
            /// socket after the connector has closed it.
            /// </summary>
            public Socket Socket => BaseSocket;
        }

        [Fact]
        public void Closing_a_connector_whose_socket_is_only_bound_closes_the_socket()
        {
            SwiftConnector.DataRecievedEventHandler handler = (sender, args) => { };
            var connector = new SocketProbe();
            connector.DataReceived += handler;
            // The reference is taken while the handler is attached, before the connector closes
            // its socket.
            var socket = connector.Socket;

            connector.DataReceived -= handler;

            // Socket.Available throws ObjectDisposedException once the socket is closed, so this
            // proves the close happened.
            Assert.Throws<ObjectDisposedException>(() => socket.Available);
        }

        [Fact]
        public void Create_returns_the_shared_XCMP_UDP_connector_registered_once()
        {
            var connection = new SwiftIpRemoteConnection(IPAddress.Loopback, 65001);
            var connector = SwiftXcmpUdpConnector.Create(connection);

            // A second Create with the same connection gives back the same object.
            Assert.Same(connector, SwiftXcmpUdpConnector.Create(connection));
            // AllocatedConnectors is a private static list on SwiftConnector and is read through
            // reflection. The connector must appear in it exactly once, and the list's lock is
            // held while scanning it.
            var registered = (List<SwiftConnector>)typeof(SwiftConnector).GetField("AllocatedConnectors", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (registered)
                Assert.Single(registered, c => c == connector);
        }
    }
}
