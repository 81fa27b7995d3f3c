using System;
using System.Net;
using System.Net.Sockets;

namespace GALVETIX.Swift.Protocols.XnlXcmp
{
    /// <summary>
    /// An IPv4 packet: its protocol, addresses and the data after the header.
    /// </summary>
    public class IpPacket
    {
        public IpPacket(byte[] data, int offset)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length - offset < 20) throw new ArgumentOutOfRangeException(nameof(data), "IPv4 header is 20 bytes at least.");

            // The low nibble counts 32-bit words, so 0x45 gives a 20-byte header. Options up to
            // that length are skipped.
            var headerLength = (data[offset] & 0x0F) * 4;
            // The total length covers header and data, and buffer bytes past it are ignored. For
            // example, a total of 60 with a 20-byte header gives 40 data bytes.
            var totalLength = (data[offset + 2] << 8) | data[offset + 3];
            if (headerLength < 20 || totalLength < headerLength || offset + totalLength > data.Length)
                throw new ArgumentOutOfRangeException(nameof(data), "IPv4 header is inconsistent.");

            IpProtocol = (ProtocolType)data[offset + 9];
            SourceAddress = new IPAddress(new[] { data[offset + 12], data[offset + 13], data[offset + 14], data[offset + 15] });
            DestinationAddress = new IPAddress(new[] { data[offset + 16], data[offset + 17], data[offset + 18], data[offset + 19] });
            Data = new byte[totalLength - headerLength];
            Buffer.BlockCopy(data, offset + headerLength, Data, 0, Data.Length);
        }

        public ProtocolType IpProtocol { get; }

        public IPAddress SourceAddress { get; }

        public IPAddress DestinationAddress { get; }

        public byte[] Data { get; }
    }
}
