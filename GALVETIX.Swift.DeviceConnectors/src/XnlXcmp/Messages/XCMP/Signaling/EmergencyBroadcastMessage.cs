/*
 * Parses an emergency broadcast: the status is at byte 16, the address type at byte 17, and the
 * sender address starts at byte 19 with a width set by the address type. Dump adds these three
 * fields to the base dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Signaling
{
    public class EmergencyBroadcastMessage : XcmpMessage
    {
        public EmergencyStatus Status { get; }
        public XcmpAddressTypes AddressType { get; }
        public uint DeviceId { get; }

        public EmergencyBroadcastMessage(byte[] data)
            : base(data)
        {
            Status = (EmergencyStatus)data[16];
            AddressType = (XcmpAddressTypes)data[17];

            // Byte 18 is not read. MototrboId addresses are 3 bytes big-endian, so 00 12 34 gives
            // 4660. MDC ids take 2 bytes and IPv4 addresses take 4, while Local and any other type
            // leave 0.
            var offset = 19;
            switch (AddressType)
            {
                case XcmpAddressTypes.Local:
                    DeviceId = 0;
                    break;
                case XcmpAddressTypes.MototrboId:
                    DeviceId = data.ReadBeUInt24(ref offset);
                    break;
                case XcmpAddressTypes.MdcId:
                    DeviceId = (uint)((data[offset] << 8) | data[offset + 1]);
                    break;
                case XcmpAddressTypes.IpV4Address:
                    DeviceId = data.ReadBeUInt32(ref offset);
                    break;
            }
        }

        public override string Dump()
        {
            var b = new StringBuilder();
            b.Append(base.Dump());
            b.AppendLine($"Status: {Status}");
            b.AppendLine($"AddressType: {AddressType}");
            b.AppendLine($"DeviceId: {DeviceId}");
            return b.ToString();
        }
    }
}
