using System;

namespace GALVETIX.Swift.Protocols.XnlXcmp
{
    /// <summary>
    /// A UDP datagram: its ports and the data after the 8-byte header.
    /// </summary>
    public class UDPPacket
    {
        public UDPPacket(byte[] data, int offset)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length - offset < 8) throw new ArgumentOutOfRangeException(nameof(data), "UDP header is 8 bytes.");

            SourcePort = (ushort)((data[offset] << 8) | data[offset + 1]);
            DestinationPort = (ushort)((data[offset + 2] << 8) | data[offset + 3]);
            // The length covers the 8-byte header, so 12 gives 4 data bytes. Bytes past it are
            // ignored, and the checksum in bytes 6-7 is not read.
            var length = (data[offset + 4] << 8) | data[offset + 5];
            if (length < 8 || offset + length > data.Length)
                throw new ArgumentOutOfRangeException(nameof(data), "UDP length is inconsistent.");

            Data = new byte[length - 8];
            Buffer.BlockCopy(data, offset + 8, Data, 0, Data.Length);
        }

        public ushort SourcePort { get; }

        public ushort DestinationPort { get; }

        public byte[] Data { get; }
    }
}
