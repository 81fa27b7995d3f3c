/*
 * Parses the receive-only master status broadcast: protocol version from offsets 14–17, device
 * type and number from 18 and 19, and a data-traffic flag from 20, exposed through read-only
 * properties and printed by Dump.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public class XnlMasterStatusBroadcastMessage : XnlMessage
    {
        private Version m_protocolVersion;
        private XnlDeviceTypes m_deviceType;
        private byte m_deviceNumber;
        private bool m_dataTrafficOccured;

        public XnlMasterStatusBroadcastMessage(byte[] data) : base(data)
        {
            // Minor precedes major on the wire: bytes 14–15 = 00 01 and 16–17 = 00 02 give version
            // 2.1.
            var major = data.ReadBeUInt16(16);
            var minor = data.ReadBeUInt16(14);
            m_protocolVersion = new Version(major, minor);
            m_deviceType = (XnlDeviceTypes) data[18];
            m_deviceNumber = data[19];
            // Any nonzero byte counts as true; the buffer needs at least 21 bytes or this read
            // throws.
            m_dataTrafficOccured = data[20] != 0;
        }

        public Version ProtocolVersion
        {
            get
            {
                return m_protocolVersion;
            }
        }

        public XnlDeviceTypes DeviceType
        {
            get
            {
                return m_deviceType;
            }
        }

        public byte DeviceNumber
        {
            get
            {
                return m_deviceNumber;
            }
        }

        public bool IsDataTrafficOccured
        {
            get
            {
                return m_dataTrafficOccured;
            }
        }

        protected internal override byte[] RenderPayload()
        {
            // Receive-only; Render throws through this method.
            throw new Exception("This message can be received only.");
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("ProtocolVersion: " + m_protocolVersion);
            sb.AppendLine("DeviceType: " + m_deviceType);
            sb.AppendLine("DeviceNumber: " + m_deviceNumber);
            sb.AppendLine("IsDataTrafficOccured: " + m_dataTrafficOccured);
            return sb.ToString();
        }
    }
}
