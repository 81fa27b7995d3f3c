using System;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages;

namespace GALVETIX.Swift.Messages.Swift.GPRS
{
    /// <summary>
    /// A message relayed through the GPRS server to one radio, in the packet of GPRSMessage
    /// (version, radio id, flags, transaction id, length, then the message carried). The receiver
    /// answers each message with one that has the same transaction id and the acknowledgement flag.
    /// </summary>
    public class GprsMessage : Message
    {
        private readonly GPRSMessage m_packet;

        public GprsMessage(int radioId, byte transactionId, byte[] innerData)
        {
            if (innerData == null) throw new ArgumentNullException(nameof(innerData));
            m_packet = new GPRSMessage
            {
                RadioId = radioId,
                TransactionId = transactionId,
                InnerMessage = innerData.Length > 0 ? new CarriedMessage(innerData) : null,
            };
        }

        public GprsMessage(byte[] data) : base(data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            m_packet = new GPRSMessage(data, 0, null, null);
        }

        public GPRSFlags Flags => m_packet.Flags;

        public byte TransactionId => m_packet.TransactionId;

        public int RadioId => m_packet.RadioId;

        /// <summary>
        /// The bytes of the message carried.
        /// </summary>
        public byte[] InnerData => m_packet.InnerData ?? m_packet.InnerMessage?.Render() ?? new byte[0];

        /// <summary>
        /// The acknowledgement of this message.
        /// </summary>
        public GprsMessage GetAck()
        {
            var ack = new GprsMessage(RadioId, TransactionId, new byte[0]);
            ack.m_packet.Flags = GPRSFlags.Ack;
            return ack;
        }

        public override byte[] Render()
        {
            return m_packet.Render();
        }

        /// <summary>
        /// The message carried, as the bytes it was rendered into.
        /// </summary>
        private sealed class CarriedMessage : SwiftMessage
        {
            private readonly byte[] m_data;

            public CarriedMessage(byte[] data) : base(data)
            {
                m_data = data;
            }

            public override byte[] Render()
            {
                return m_data;
            }
        }
    }
}
