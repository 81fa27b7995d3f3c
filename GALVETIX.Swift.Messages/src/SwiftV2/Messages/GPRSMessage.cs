/*
 * Wraps one Swift message in an 8-byte GPRS header followed by the payload. The header holds the
 * version, a 24-bit big-endian radio id, flags, a transaction id and a 16-bit big-endian payload
 * length. The parsing constructor walks the header from the given offset and, when the length is
 * non-zero, copies the payload and builds the inner message from it. Render works the other way:
 * it renders the inner message afresh on each call and replaces InnerData with the result, so
 * InnerData reflects the last parse or render.
 */
using System;
using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.NS.Engine;
using GALVETIX.Swift.Messages.Swift.GPRS;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
    internal class GPRSMessage : UDPMessage
    {
        /// <summary>
        /// The header is 1 version byte, 3 radio id bytes, 1 flags byte, 1 transaction id byte and
        /// 2 length bytes.
        /// </summary>
        public const Int32 C_HEADER_LENGTH = 8;
        

        public GPRSMessage()        :   base()
        {

        }

        public GPRSMessage(Byte[] data, Int32 offset, IPAddress sender, IPAddress recipient)    :   base(data, sender, recipient)
        {
            this.m_version = data[offset++];
            // The ref offset moves past each field, so the reads must stay in header order.
            this.m_radioId = (Int32)SwiftFormatter.ReadBeUInt24(data, ref offset);
            this.m_flags = (GPRSFlags)data[offset++];
            this.m_transactionId = data[offset++];
            Int32 length = (Int32)SwiftFormatter.ReadBeUInt16(data, ref offset);
            this.m_innerData = new Byte[length];
            // A zero length leaves InnerMessage null, and Render turns that back into an empty
            // payload.
            if (this.m_innerData.Length > 0)
            {
                Buffer.BlockCopy(data, offset, this.m_innerData, 0, this.m_innerData.Length);
                this.m_innerMessage = SwiftMessage.CreateMessage(this.m_innerData);
            }
        }

        public override Protocols Protocol
        {
            get
            {
                return Protocols.SWIFT;
            }
        }

        public override Int64 RequestId
        {
            get
            {
                return 0;
            }
        }

        public Byte Version
        {
            get
            {
                return this.m_version;
            }
            set
            {
                this.m_version = value;
            }
        }

        Byte m_version;

        internal GPRSFlags Flags
        {
            get
            {
                return this.m_flags;
            }
            set
            {
                this.m_flags = value;
            }
        }

        GPRSFlags m_flags;

        public Int32 RadioId
        {
            get
            {
                return m_radioId;
            }
            set
            {
                this.m_radioId = value;
            }
        }

        Int32 m_radioId;

        public Byte TransactionId
        {
            get
            {
                return m_transactionId;
            }
            set
            {
                this.m_transactionId = value;
            }
        }

        Byte m_transactionId;


        public Byte[] InnerData
        {
            get
            {
                return m_innerData;
            }
        }

        Byte[] m_innerData;

        public SwiftMessage InnerMessage
        {
            get
            {
                return m_innerMessage;
            }
            set
            {
                this.m_innerMessage = value;
            }
        }

        SwiftMessage m_innerMessage;


        public override Byte[] Render()
        {
            // The inner message is rendered here rather than cached, so any changes made to it
            // after parsing show up in the output.
            this.m_innerData = (this.m_innerMessage == null) ? (new Byte[0]) : (this.m_innerMessage.Render());
            Byte[] data = new Byte[C_HEADER_LENGTH];
            data[0] = this.m_version;
            SwiftFormatter.WriteBeUInt24(data, 1, (UInt32)this.m_radioId);
            data[4] = (Byte)this.m_flags;
            data[5] = this.m_transactionId;
            // The length field is 16 bits, so only payloads up to 65535 bytes fit. For example, a
            // 10-byte inner message gives bytes 6-7 of 00 0A and an 18-byte buffer.
            SwiftFormatter.WriteBeUInt16(data, 6, (UInt16)this.m_innerData.Length);
            Byte[] buffer = new Byte[data.Length + this.m_innerData.Length];
            Buffer.BlockCopy(data, 0, buffer, 0, data.Length);
            Buffer.BlockCopy(this.m_innerData, 0, buffer, data.Length, this.m_innerData.Length);
            return buffer;
        }

        public override String Dump()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.Dump());
            sb.AppendLine("GPRS");
            sb.AppendLine("Version: " + this.m_version);
            sb.AppendLine("Flags: " + this.m_flags);
            sb.AppendLine("RadioId: " + this.m_radioId);
            sb.AppendLine("TransactionId: " + this.m_transactionId);
            // The inner dump follows only when an inner message exists.
            if (this.m_innerMessage != null)
            {
                sb.AppendLine("INNER MESSAGE");
                sb.Append(this.m_innerMessage.Dump());
            }

            return sb.ToString();
        }
    }
}
