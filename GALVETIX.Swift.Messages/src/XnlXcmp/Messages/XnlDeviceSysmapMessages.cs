/*
 * Requests and receives the XNL system map. The request has an empty payload. The receive-only
 * broadcast reads a device count at offset 14 and then that many 5-byte entries from offset 16,
 * each decoded by XnlSysMapInfo, and Dump lists every entry's fields in order.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public class XnlDeviceSysmapRequestMessage : XnlMessage
    {
        public XnlDeviceSysmapRequestMessage()
            : base(XnlMessageTypes.XnlDeviceSysmapRequest, XnlProtocolTypes.Xnl)
        {
        }

        protected internal override byte[] RenderPayload()
        {
            return new byte[0];
        }
    }

    public class XnlDeviceSysmapBroadcastMessage : XnlMessage
    {
        private readonly XnlSysMapInfo[] m_map;

        public XnlDeviceSysmapBroadcastMessage(byte[] data) : base(data)
        {
            var devCount = data.ReadBeUInt16(14);
            // This check runs before allocating: count 3 needs 16 + 15 = 31 bytes, with entries at
            // 16, 21 and 26, and count 0 yields an empty map. The product is computed as int, so
            // no count up to 65535 can overflow.
            if (16 + devCount * 5 > data.Length)
            {
                throw new IndexOutOfRangeException("Xnl sysmap device count exceeds message length. (" + devCount + ")");
            }
            m_map = new XnlSysMapInfo[devCount];

            for (var i = 0; i < devCount; i++)
            {
                m_map[i] = new XnlSysMapInfo(data, 16+i*5);
            }
        }

        public XnlSysMapInfo[] Map
        {
            get
            {
                return m_map;
            }
        }

        protected internal override byte[] RenderPayload()
        {
            // Receive-only, so Render throws for this message.
            throw new Exception("This message can be received only.");
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            for (var i = 0; i < m_map.Length; i++)
            {
                sb.AppendLine();
                sb.AppendLine(string.Concat("Device[", i, "].DeviceType: ", m_map[i].DeviceType));
                sb.AppendLine(string.Concat("Device[", i, "].DeviceNumber: ", m_map[i].DeviceNumber));
                sb.AppendLine(string.Concat("Device[", i, "].LogicalAddress: ", m_map[i].LogicalAddress));
                sb.AppendLine(string.Concat("Device[", i, "].Address: ", m_map[i].Address));
                sb.AppendLine(string.Concat("Device[", i, "].AuthIndex: ", m_map[i].AuthIndex));
            }
            
            return sb.ToString();
        }
    }
}
