// STAND-IN for a Swift device: no device is attached to these machines. A plain program that plays
// one device (an SPLC1000, see StandInDevice) on an address and port it is given, for the device
// connectors (014). It answers the Swift V2 device operations, one frame a datagram on UDP (the
// client that asks an unknown device for its info) and one frame a read on TCP (the SPLC1000's own
// client), on the same port number. Requests are read and replies built with 016's message
// classes. Tests run it in-process (Start/Stop); Program runs it from the command line.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs.SwiftDevice
{
    public sealed class SwiftDeviceStandIn : IDisposable
    {
        private const int MaxFrameSize = 0x10000;

        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private TcpListener m_listener;
        private UdpClient m_udp;

        public SwiftDeviceStandIn(IPAddress address, StandInDevice device = null)
        {
            Address = address;
            Device = device ?? new StandInDevice();
        }

        public IPAddress Address { get; }

        public StandInDevice Device { get; }

        /// <summary>
        /// The port it answers on, once started.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Starts answering on the port, UDP and TCP; port 0 takes one that is free for both.
        /// </summary>
        public void Start(int port)
        {
            for (var attempt = 0; ; attempt++)
            {
                m_listener = new TcpListener(Address, port);
                m_listener.Start();
                Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
                try
                {
                    m_udp = new UdpClient(new IPEndPoint(Address, Port));
                    break;
                }
                catch (SocketException)
                {
                    m_listener.Stop();
                    if (port != 0 || attempt == 10)
                        throw;
                }
            }

            new Thread(ReceiveDatagrams) { IsBackground = true, Name = "SwiftDeviceStandIn UDP" }.Start(m_udp);
            new Thread(AcceptClients) { IsBackground = true, Name = "SwiftDeviceStandIn TCP" }.Start(m_listener);
        }

        public void Stop()
        {
            m_listener?.Stop();
            m_udp?.Close();
            lock (m_clients)
            {
                m_clients.ForEach(c => c.Close());
                m_clients.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void ReceiveDatagrams(object state)
        {
            var udp = (UdpClient)state;
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] frame;
                try
                {
                    frame = udp.Receive(ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    if (udp.Client == null)
                        return;
                    // A port the last reply went to is closed; the next datagram is still read.
                    continue;
                }

                var reply = Device.Handle(frame);
                if (reply != null)
                    udp.Send(reply, reply.Length, from);
            }
        }

        private void AcceptClients(object state)
        {
            var listener = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                client.NoDelay = true;
                lock (m_clients)
                    m_clients.Add(client);
                new Thread(Serve) { IsBackground = true, Name = "SwiftDeviceStandIn client" }.Start(client);
            }
        }

        /// <summary>
        /// The client waits for each reply before it sends the next request, so one read holds one
        /// request.
        /// </summary>
        private void Serve(object state)
        {
            var client = (TcpClient)state;
            var buffer = new byte[MaxFrameSize];
            try
            {
                var stream = client.GetStream();
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    var frame = new byte[read];
                    Buffer.BlockCopy(buffer, 0, frame, 0, read);
                    var reply = Device.Handle(frame);
                    if (reply != null)
                        stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception)
            {
                // The client went away or the stand-in stopped.
            }
            finally
            {
                lock (m_clients)
                    m_clients.Remove(client);
                client.Close();
            }
        }
    }
}
