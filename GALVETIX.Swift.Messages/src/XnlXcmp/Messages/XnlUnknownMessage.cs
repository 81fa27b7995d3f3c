/*
 * Holds any XNL message the factory does not map to a specific class. It keeps the payload bytes
 * so Render can emit them again behind a freshly written header and Dump can print them.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public class XnlUnknownMessage : XnlMessage
    {
        byte[] m_payload;

        public XnlUnknownMessage(byte[] data) : base(data)
        {
            var payloadLngth = data.ReadBeUInt16(12);
            // A zero length stores an empty array rather than null, so RenderPayload and Dump
            // never see null.
            if (14 + payloadLngth > data.Length)
            {
                throw new IndexOutOfRangeException("Xnl payload size exceeds message length. (" + payloadLngth + ")");
            }
            if (payloadLngth > 0)
            {
                m_payload = new byte[payloadLngth];
                Array.Copy(data, 14, m_payload, 0, payloadLngth);
            }
            else
            {
                m_payload = new byte[0];
            }
        }
        
        protected internal override byte[] RenderPayload()
        {
            return m_payload;
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("Payload: 0x" + BitConverter.ToString(m_payload));
            return sb.ToString();
        }
    }
}
