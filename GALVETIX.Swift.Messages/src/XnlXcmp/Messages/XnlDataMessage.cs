/*
 * Base for XNL data messages: both constructors mark the message as needing an acknowledgement,
 * and the parsing constructor reads the payload length at offset 12 and rejects any value above
 * 65524.
 */
using System;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public abstract class XnlDataMessage : XnlMessage
    {
        const ushort c_maxXnlPayloadLength = 65524;

        public ushort PayloadLngth { get; private set; }

        protected XnlDataMessage(byte[] data)
            : base(data)
        {
            m_needAck = true;
            PayloadLngth = data.ReadBeUInt16(12);
            if (PayloadLngth > c_maxXnlPayloadLength)
            {
                throw new IndexOutOfRangeException("Xnl payload size > " + c_maxXnlPayloadLength + ". (" + PayloadLngth + ")");
            }
        }

        protected XnlDataMessage(XnlProtocolTypes protocolType) : base(XnlMessageTypes.XnlDataMsg, protocolType)
        {
            m_needAck = true;
        }

    }
}
