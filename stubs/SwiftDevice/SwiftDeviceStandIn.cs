// STAND-IN for a Swift device: no device is attached to these machines. A plain program that plays
// one device (an SPLC1000 unless it is given another, see StandInDevice) on an address and port it
// is given, for the device connectors (014). It answers the Swift V2 device operations, one frame a
// datagram on UDP (the client that asks an unknown device for its info), one frame a read on TCP
// (the SPLC1000's own client), and on the same UDP port frames carried in GPRS frames (a DT200's
// LAN client) and frames a RalreNex forward service relays to the radio it plays, when it is given
// a radio id (the OTAP clients). Requests are read and replies built with 016's message classes.
// Tests run it in-process (Start/Stop); Program runs it from the command line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.Backbone.Mototrbo;
using GALVETIX.Swift.Messages.Swift.GPRS;
using GALVETIX.Swift.Messages.SwiftV2;

namespace Stubs.SwiftDevice
{
    public sealed class SwiftDeviceStandIn : IDisposable
    {
        private const int MaxFrameSize = 0x10000;

        /// <summary>
        /// The CAI network of the radios, the first octet of a radio's address.
        /// </summary>
        private const byte Cai = 12;

        private const int ForwardHeaderLength = 17;
        private const int RegistrationLength = 9;
        private const int GprsHeaderLength = 5;

        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private TcpListener m_listener;
        private UdpClient m_udp;
        private volatile bool m_stopped;
        private byte m_gprsTransaction;

        public SwiftDeviceStandIn(IPAddress address, StandInDevice device = null)
        {
            Address = address;
            Device = device ?? new StandInDevice();
        }

        public IPAddress Address { get; }

        public StandInDevice Device { get; }

        /// <summary>
        /// The radio id the device answers to over the air, behind the RalreNex forward service
        /// this stand-in then also plays; null for none.
        /// </summary>
        public uint? RadioId { get; set; }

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
                    // Mono gives every socket SO_REUSEADDR, with which a client's UDP socket bound to
                    // any address could be given this port as well and take the replies meant for it.
                    m_udp = new UdpClient(AddressFamily.InterNetwork);
                    m_udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                    m_udp.Client.Bind(new IPEndPoint(Address, Port));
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
            m_stopped = true;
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
            // UdpClient.Close clears Client only after the receive it ends has returned, and a
            // receive in between fails with NullReferenceException; Stop sets the flag first.
            while (!m_stopped)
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

                foreach (var reply in Answer(frame))
                    udp.Send(reply, reply.Length, from);
            }
        }

        /// <summary>
        /// The datagrams a datagram is answered with. A frame the forward service relays to the
        /// radio (type, CRC, sender's and radio's address and port, service port, frame) is answered
        /// by the device, raw, when the radio is the one played; a registration with the forward
        /// service (sender's address and port, stations, telemetry flag) is echoed; a GPRS frame is
        /// acknowledged and the frame it carries answered in another GPRS frame; any other is a
        /// frame for the device itself.
        /// </summary>
        private IEnumerable<byte[]> Answer(byte[] frame)
        {
            byte[] reply;
            if (RadioId.HasValue && frame.Length > ForwardHeaderLength && frame[0] == (byte)SwiftMessageTypes.RalreNexForward)
            {
                var radio = MotoRalnenexHelper.RadioIdToIpAddr(Cai, RadioId.Value).GetAddressBytes();
                if (!frame.Skip(9).Take(4).SequenceEqual(radio))
                    yield break;
                reply = Device.Handle(frame.Skip(ForwardHeaderLength).ToArray());
            }
            else if (RadioId.HasValue && frame.Length == RegistrationLength)
            {
                reply = frame;
            }
            else if (frame.Length >= GprsHeaderLength && (frame[0] == (byte)GPRSFlags.None || frame[0] == (byte)GPRSFlags.Ack))
            {
                var gprs = new GprsMessage(frame);
                if (gprs.Flags == GPRSFlags.Ack)
                    yield break;
                yield return gprs.GetAck().Render();
                var inner = Device.Handle(gprs.InnerData);
                reply = inner == null ? null : new GprsMessage(gprs.RadioId, m_gprsTransaction++, inner).Render();
            }
            else
            {
                reply = Device.Handle(frame);
            }

            if (reply != null)
                yield return reply;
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
