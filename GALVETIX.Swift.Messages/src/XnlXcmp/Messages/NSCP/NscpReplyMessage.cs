namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP
{
    /// <summary>
    /// A reply to an NSCP request: the result code is the byte after the operation.
    /// </summary>
    public class NscpReplyMessage : NscpMessage
    {
        public NscpReplyMessage(byte[] data) : base(data)
        {
            ResultCode = (NscpResultCode)data[16];
        }

        public NscpResultCode ResultCode { get; }
    }
}
