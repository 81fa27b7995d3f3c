using System;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.Swift.GPRS
{
    /// <summary>
    /// A message relayed through the GPRS server to one radio: flags (1 byte), transaction id (1
    /// byte), radio id (3 bytes, big-endian), then the message carried. The receiver answers each
    /// message with one that has the same transaction id and the acknowledgement flag.
    /// </summary>
    public class GprsMessage : Message
    {
        private const int HeaderLength = 5;

        public GprsMessage(int radioId, byte transactionId, byte[] innerData)
        {
            RadioId = radioId;
            TransactionId = transactionId;
            InnerData = innerData ?? throw new ArgumentNullException(nameof(innerData));
            Flags = GPRSFlags.None;
        }

        public GprsMessage(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length < HeaderLength) throw new ArgumentOutOfRangeException(nameof(data), data.Length, "GPRS message is too short.");

            var offset = 0;
            Flags = (GPRSFlags)data[offset++];
            TransactionId = data[offset++];
            RadioId = (int)data.ReadBeUInt24(ref offset);
            InnerData = new byte[data.Length - offset];
            Buffer.BlockCopy(data, offset, InnerData, 0, InnerData.Length);
        }

        public GPRSFlags Flags { get; private set; }

        public byte TransactionId { get; }

        public int RadioId { get; }

        public byte[] InnerData { get; }

        /// <summary>
        /// The acknowledgement of this message.
        /// </summary>
        public GprsMessage GetAck()
        {
            return new GprsMessage(RadioId, TransactionId, new byte[0]) { Flags = GPRSFlags.Ack };
        }

        public override byte[] Render()
        {
            using (var ms = new MemoryStream())
            {
                ms.WriteByte((byte)Flags);
                ms.WriteByte(TransactionId);
                ms.WriteBeUInt24((uint)RadioId);
                ms.Write(InnerData, 0, InnerData.Length);
                return ms.ToArray();
            }
        }
    }
}
