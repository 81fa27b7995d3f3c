namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    /// <summary>
    /// Connection request of the versioned handshake: the plain request followed by the protocol
    /// version (one byte).
    /// </summary>
    public class XnlDeviceConnVerRequestMessage : XnlDeviceConnRequestMessage
    {
        public XnlDeviceConnVerRequestMessage(byte[] authKey) : base(authKey)
        {
        }

        protected internal override byte[] RenderPayload()
        {
            var payload = base.RenderPayload();
            var result = new byte[payload.Length + 1];
            System.Buffer.BlockCopy(payload, 0, result, 0, payload.Length);
            result[payload.Length] = XnlDeviceAuthKeyVersionRequestMessage.RequestedVersion;
            return result;
        }
    }
}
