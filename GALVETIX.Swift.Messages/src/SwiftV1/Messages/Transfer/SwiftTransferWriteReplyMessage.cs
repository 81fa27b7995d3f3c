/*
 * Configuration write reply; only the action byte is parsed, so Result stays Successful.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferWriteReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferWriteReplyMessage(byte[] data) : base(data)
        {

        }
    }
}
