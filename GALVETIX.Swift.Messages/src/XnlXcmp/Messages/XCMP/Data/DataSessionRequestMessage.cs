using System;
using System.IO;
using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data
{
    /// <summary>
    /// Data session request (Datareq), sent to move data through the radio or to start and end a
    /// session. After the operation code: function, data protocol, session id, address type,
    /// address length, the address (for IpV4Address four address bytes and a two-byte port), a
    /// two-byte data length and the data. Other address types carry no address bytes.
    /// </summary>
    public class DataSessionRequestMessage : XcmpMessage
    {
        /// <summary>
        /// Defaults to a single data unit with IPAddress.Any. The other fields stay zero or null.
        /// </summary>
        public DataSessionRequestMessage(XnlProtocolTypes protocol) : base(XcmpOperations.Datareq, protocol)
        {
            Function = DataFunction.SingleDataUnit;
            Address = IPAddress.Any;
        }

        public DataSessionRequestMessage(byte[] data) : base(data)
        {
            // Parameters start at byte 16.
            int offset = 16;
            Function = (DataFunction)data[offset++];
            DataProtocol = (DataProtocol)data[offset++];
            SessionId = data[offset++];
            AddressType = (XcmpAddressTypes)data[offset++];
            int addressLength = data[offset++];
            Address = IPAddress.Any;
            // Address and port are read only for IpV4Address with at least six address bytes.
            // Otherwise Address stays Any and Port stays 0. Either way addressLength bytes are
            // skipped, so extra address bytes are ignored.
            if (AddressType == XcmpAddressTypes.IpV4Address && addressLength >= 6)
            {
                Address = new IPAddress(new[] { data[offset], data[offset + 1], data[offset + 2], data[offset + 3] });
                Port = (ushort)(data[offset + 4] << 8 | data[offset + 5]);
            }
            offset += addressLength;
            int dataLength = data[offset] << 8 | data[offset + 1];
            offset += 2;
            // The data must fit inside the message. For example, a length of 10 starting at offset
            // 30 needs at least 40 bytes.
            if (offset + dataLength > data.Length)
                throw new IndexOutOfRangeException("Xcmp data size exceeds message length. (" + dataLength + ")");
            Data = new byte[dataLength];
            Buffer.BlockCopy(data, offset, Data, 0, dataLength);
        }

        public DataFunction Function { get; set; }

        public DataProtocol DataProtocol { get; set; }

        public byte SessionId { get; set; }

        public XcmpAddressTypes AddressType { get; set; }

        public IPAddress Address { get; set; }

        public ushort Port { get; set; }

        public byte[] Data { get; set; }

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);
            stream.WriteByte((byte)Function);
            stream.WriteByte((byte)DataProtocol);
            stream.WriteByte(SessionId);
            stream.WriteByte((byte)AddressType);
            // Only the first four bytes of Address are written, so it has to be an IPv4 address.
            // Other address types are rendered with length 0 and no address bytes.
            if (AddressType == XcmpAddressTypes.IpV4Address)
            {
                stream.WriteByte(6);
                stream.Write(Address.GetAddressBytes(), 0, 4);
                SwiftFormatter.WriteBeUInt16(stream, Port);
            }
            else
            {
                stream.WriteByte(0);
            }
            // Null data renders as a zero length. A length above 65535 wraps in the ushort cast.
            byte[] data = Data ?? new byte[0];
            SwiftFormatter.WriteBeUInt16(stream, (ushort)data.Length);
            stream.Write(data, 0, data.Length);
        }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Function: " + Function);
            sb.AppendLine("DataProtocol: " + DataProtocol);
            sb.AppendLine("SessionId: " + SessionId);
            sb.AppendLine("AddressType: " + AddressType);
            sb.AppendLine("Address: " + Address + ":" + Port);
            if (Data != null)
                sb.AppendLine("Data: 0x" + BitConverter.ToString(Data));
            return sb.ToString();
        }
    }
}
