/*
 * Serialises a RalreNexForward message for sending. Either constructor stores the relayed bytes,
 * both endpoints and the service port, rejecting null; Render then writes the type byte, two
 * placeholder bytes, the endpoints, the port and the data, and finally overwrites the placeholders
 * with the CRC16 of everything after the header.
 */
using System;
using System.IO;
using System.Net;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
    /// <summary>
    /// A message for a radio that the RalreNex forward service relays over the air. After the Swift
    /// header: the sender's address (4 bytes) and port (2 bytes, big-endian), the radio's address
    /// and port, the service port (2 bytes), then the message relayed.
    /// </summary>
    public class SwiftTrboneForwardMessage : SwiftMessage
    {
        public SwiftTrboneForwardMessage(byte[] data, IPEndPoint localEndPoint, IPEndPoint target, ushort port)
            : base(SwiftMessageTypes.RalreNexForward)
        {
            Data = data ?? throw new ArgumentNullException(nameof(data));
            LocalEndPoint = localEndPoint ?? throw new ArgumentNullException(nameof(localEndPoint));
            Target = target ?? throw new ArgumentNullException(nameof(target));
            Port = port;
        }

        /// <summary>
        /// The message is rendered once, here, and its bytes become Data.
        /// </summary>
        public SwiftTrboneForwardMessage(Message message, IPEndPoint localEndPoint, IPEndPoint target, ushort port)
            : this((message ?? throw new ArgumentNullException(nameof(message))).Render(), localEndPoint, target, port)
        {
        }

        public byte[] Data { get; }

        public IPEndPoint LocalEndPoint { get; }

        public IPEndPoint Target { get; }

        public ushort Port { get; }

        public override byte[] Render()
        {
            using (var stream = new MemoryStream())
            {
                stream.WriteByte((byte)MessageType);
                // Placeholders for the CRC, which can only be computed once the whole body is
                // written.
                stream.WriteByte(0);
                stream.WriteByte(0);
                write_end_point(stream, LocalEndPoint);
                write_end_point(stream, Target);
                stream.WriteBeUInt16(Port);
                stream.Write(Data, 0, Data.Length);
                var data = stream.ToArray();
                // The CRC covers bytes 3 onward; with empty Data that is 4+2+4+2+2 = 14 bytes of a
                // 17-byte message.
                SwiftFormatter.WriteLeUInt16(data, 1, (ushort)SwiftFormatter.calc_crc16(data, HeaderLength, data.Length - HeaderLength));
                return data;
            }
        }

        private static void write_end_point(Stream stream, IPEndPoint endPoint)
        {
            // Always 4 address bytes, so each endpoint takes exactly 6 bytes and the later fields
            // stay at fixed offsets.
            stream.Write(endPoint.Address.MapToIPv4().GetAddressBytes(), 0, 4);
            stream.WriteBeUInt16((ushort)endPoint.Port);
        }
    }
}
