/*
 * Firmware write reply; Result keeps its default Successful, since nothing sets it.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferFwWriteReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferFwWriteReplyMessage(byte[] data) : base(data)
        {

        }
    }
}
