namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    /// <summary>
    /// Asks for an authentication key and for the peer's protocol version: the request carries the
    /// highest version this program speaks (one byte).
    /// </summary>
    public class XnlDeviceAuthKeyVersionRequestMessage : XnlMessage
    {
        public const byte RequestedVersion = 3;

        public XnlDeviceAuthKeyVersionRequestMessage() : base(XnlMessageTypes.XnlDeviceAuthKeyRequest, XnlProtocolTypes.Xnl)
        {
        }

        protected internal override byte[] RenderPayload()
        {
            return new[] { RequestedVersion };
        }
    }
}
