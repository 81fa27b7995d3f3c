namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    /// <summary>
    /// Reply for code 255; no error detail is extracted.
    /// </summary>
    public class SwiftTransferOperationErrorReplyMessage : SwiftTransferOperationReply
    {
        public SwiftTransferOperationErrorReplyMessage(byte[] data) : base(data)
        {
        }
    }
}
