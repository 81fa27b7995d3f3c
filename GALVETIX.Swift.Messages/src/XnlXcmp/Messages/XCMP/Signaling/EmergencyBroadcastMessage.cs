/*
 * Parses an emergency broadcast. Byte 16 holds the status and byte 17 the address type. The
 * address-length byte at 18 is skipped, and the address is read from byte 19. A MOTOTRBO id is
 * read as 3 bytes and an IPv4 address as a 32-bit number. A Local address, or any other type,
 * leaves DeviceId at 0.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public class EmergencyBroadcastMessage : XcmpMessage
    {
        public EmergencyBroadcastMessage( byte[] data )
        : base( data )
        {
            Status = ( EmergencyStatus ) data[ 16 ];
            AddressType = ( XcmpAddressTypes ) data[ 17 ];

            int offset = 19; // Skip address length byte
            switch (AddressType)
            {
                case XcmpAddressTypes.MototrboId:
                    // The offset is passed by reference to the reader, starting at 19.
                    DeviceId = SwiftFormatter.ReadBeUInt24(data, ref offset);
                    break;
                case XcmpAddressTypes.Local:
                    DeviceId = 0;
                    break;
                case XcmpAddressTypes.IpV4Address:
                    // The IPv4 address is kept as a big-endian 32-bit number, not as an IPAddress.
                    DeviceId = SwiftFormatter.ReadBeUInt32(data, ref offset);
                    break;
            }
        }

        public EmergencyStatus Status { get; }
        public XcmpAddressTypes AddressType { get; }
        public uint DeviceId { get; }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("Status: " + Status);
            sb.AppendLine("AddressType: " + AddressType);
            sb.AppendLine("DeviceId: " + DeviceId);
            return sb.ToString();
        }
    }
}
