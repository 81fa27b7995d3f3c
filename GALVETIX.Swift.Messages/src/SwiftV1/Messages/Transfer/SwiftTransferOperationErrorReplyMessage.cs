namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    /// <summary>
    /// Error reply (SwiftTransferOperationReplys.Error); no error detail is extracted.
    /// </summary>
    public class SwiftTransferOperationErrorReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferOperationErrorReplyMessage(byte[] data) : base(data)
        {
        }
    }
}
