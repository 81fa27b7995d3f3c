/*
 * Open-write firmware reply; nothing past the action byte is read, leaving Result Successful.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferFwOpenWriteReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferFwOpenWriteReplyMessage(byte[] data) : base(data)
        {

        }
    }
}
