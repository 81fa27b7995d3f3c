using System.IO;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    /// <summary>
    /// Base of the transfer requests: the operation byte, then the parameters the subclass writes.
    /// The device answers with the reply code of the operation (0x40 cleared, 0x80 set, e.g. Read
    /// 0x51 is answered by 0x91), which SwiftTransferOperationReply parses.
    /// </summary>
    public abstract class SwiftTransferOperationMessage : Message
    {
        protected SwiftTransferOperationMessage(SwiftTransferOperations operation)
        {
            Actions = operation;
        }

        public SwiftTransferOperations Actions { get; }

        public override byte[] Render()
        {
            using (var stream = new MemoryStream())
            {
                stream.WriteByte((byte)Actions);
                RenderParameters(stream);
                return stream.ToArray();
            }
        }

        protected abstract void RenderParameters(Stream stream);

        protected virtual void DumpAppend(StringBuilder sb)
        {
        }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Action: " + Actions);
            DumpAppend(sb);
            return sb.ToString();
        }
    }
}
