/*
 * Catch-all for reply codes the factory does not map; only the action byte is kept.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferOperationUnknownReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferOperationUnknownReplyMessage(byte[] data) : base(data)
        {
        }
    }
}
