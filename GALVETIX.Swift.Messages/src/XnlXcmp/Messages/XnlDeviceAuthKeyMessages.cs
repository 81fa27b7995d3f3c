/*
 * Holds the device auth key exchange: the request goes out with an empty payload, and the
 * receive-only reply is parsed from a 2-byte temporary address at offset 14, an 8-byte key at
 * 16–23 and an optional version byte at 24.
 */
using System;
using System.Text;

using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public class XnlDeviceAuthKeyRequestMessage : XnlMessage
    {

        public XnlDeviceAuthKeyRequestMessage() : base(XnlMessageTypes.XnlDeviceAuthKeyRequest, XnlProtocolTypes.Xnl)
        {
        }

        protected internal override byte[] RenderPayload()
        {
            return new byte[0];
        }
        
    }

    public class XnlDeviceAuthKeyReplyMessage : XnlMessage
    {
        readonly UInt16 m_temporaryAddress;
        readonly byte[] m_authKey;

        public XnlDeviceAuthKeyReplyMessage(byte[] data)
            : base(data)
        {
            m_temporaryAddress = data.ReadBeUInt16(14);
            // The key gets its own array, so AuthKey shares no storage with the receive buffer; a
            // buffer shorter than 24 bytes makes Array.Copy throw.
            m_authKey = new byte[8];
            Array.Copy(data, 16, m_authKey, 0, 8);
            // A gateway that answers the versioned request adds its protocol version after the
            // key.
            if (data.Length > 24)
            {
                Version = data[24];
            }
        }

        /// <summary>
        /// Protocol version of the gateway; 0 when the reply carries none.
        /// </summary>
        public int Version { get; }

        public UInt16 TemporaryAddress
        {
            get
            {
                return m_temporaryAddress;
            }
        }

        public byte[] AuthKey
        {
            get
            {
                return m_authKey;
            }
        }

        protected internal override byte[] RenderPayload()
        {
            // Render calls RenderPayload first, so rendering this receive-only message throws.
            throw new Exception("This message can be received only.");
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("TemporaryAddress: " + m_temporaryAddress);
            sb.AppendLine("AuthKey: 0x" + BitConverter.ToString(m_authKey));
            return sb.ToString();
        }
    }
}
