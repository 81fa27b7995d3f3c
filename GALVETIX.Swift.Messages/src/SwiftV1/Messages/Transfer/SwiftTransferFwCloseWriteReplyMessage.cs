/*
 * Close-write firmware reply; only the action byte is parsed, so Result stays Successful.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferFwCloseWriteReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferFwCloseWriteReplyMessage(byte[] data) : base(data)
        {

        }
    }
}
