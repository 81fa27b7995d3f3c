using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2;

namespace GALVETIX.Swift.DeviceConnectors.Tests
{
    /// <summary>
    /// A UDP socket on loopback that records the Swift V2 requests it gets and answers each with the
    /// frames the test's handler returns.
    /// </summary>
    internal sealed class UdpResponder : IDisposable
    {
        private readonly UdpClient m_socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly Func<byte[], int, IEnumerable<byte[]>> m_handler;
        private readonly Thread m_thread;

        /// <param name="handler">Gets a request and how many came before it; gives the frames to send back.</param>
        public UdpResponder(Func<byte[], int, IEnumerable<byte[]>> handler)
        {
            m_handler = handler;
            m_thread = new Thread(run) { IsBackground = true };
            m_thread.Start();
        }

        public ushort Port => (ushort)((IPEndPoint)m_socket.Client.LocalEndPoint).Port;

        public List<byte[]> Requests { get; } = new List<byte[]>();

        /// <summary>
        /// A reply frame: type, CRC16 of what follows, opcode, request id, payload.
        /// </summary>
        public static byte[] Reply(byte opcode, byte requestId, params byte[] payload)
        {
            var frame = new byte[5 + payload.Length];
            frame[0] = (byte)SwiftMessageTypes.MIXEDDATA_REPLY;
            frame[3] = opcode;
            frame[4] = requestId;
            Buffer.BlockCopy(payload, 0, frame, 5, payload.Length);
            SwiftFormatter.WriteLeUInt16(frame, 1, (ushort)SwiftFormatter.calc_crc16(frame, 3, frame.Length - 3));
            return frame;
        }

        private void run()
        {
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var request = m_socket.Receive(ref from);
                    int count;
                    lock (Requests)
                    {
                        count = Requests.Count;
                        Requests.Add(request);
                    }

                    foreach (var reply in m_handler(request, count))
                    {
                        m_socket.Send(reply, reply.Length, from);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        public void Dispose()
        {
            m_socket.Close();
        }
    }
}
