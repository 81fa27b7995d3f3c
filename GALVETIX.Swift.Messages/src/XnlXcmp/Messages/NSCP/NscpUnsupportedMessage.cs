namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP
{
    /// <summary>
    /// An NSCP message the program does not handle; it is read and dropped.
    /// </summary>
    public class NscpUnsupportedMessage : NscpMessage
    {
        public NscpUnsupportedMessage(byte[] data) : base(data)
        {
        }
    }
}
