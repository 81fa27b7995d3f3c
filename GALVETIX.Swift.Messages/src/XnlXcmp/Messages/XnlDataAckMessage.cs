/*
 * Acknowledgement for a data message: only the header is sent, with the caller choosing the
 * protocol byte.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    /// <summary>
    /// Acknowledges a data message; it has no payload.
    /// </summary>
    public class XnlDataAckMessage : XnlMessage
    {
        public XnlDataAckMessage(XnlProtocolTypes protocolType)
            : base(XnlMessageTypes.XnlDataMsgAck,protocolType )
        {
        }

        /// <summary>
        /// Parses only the shared header; any payload bytes are ignored.
        /// </summary>
        public XnlDataAckMessage(byte[] data) : base(data)
        {
            
        }


        protected internal override byte[] RenderPayload()
        {
            return new byte[0];
        }
    }
}
