using System.IO;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages
{
    /// <summary>
    /// A V1 message that pairs a request with its reply by message id: byte 0 is the type nibble
    /// with the id (0-15) in the low nibble, the parameters follow. The reply carries the id of its
    /// request, read back as RequestId.
    /// </summary>
    public abstract class RequestMessage : SwiftMessage
    {
        protected RequestMessage(SwiftMessageTypes messageType) : base(messageType)
        {
        }

        protected RequestMessage(byte[] data) : base(data)
        {
            MessageId = (byte)(data[0] & 0x0F);
        }

        /// <summary>
        /// Id of the message, 0 to 15; only the low nibble is sent.
        /// </summary>
        public byte MessageId { get; set; }

        /// <summary>
        /// The id a reply carries: that of the request it answers.
        /// </summary>
        public byte RequestId => MessageId;

        public override byte[] Render()
        {
            using (var stream = new MemoryStream())
            {
                stream.WriteByte((byte)((byte)MessageType | (MessageId & 0x0F)));
                RenderParameters(stream);
                return stream.ToArray();
            }
        }

        protected virtual void RenderParameters(Stream stream)
        {
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            sb.AppendLine("MessageId: " + MessageId);
        }
    }
}
