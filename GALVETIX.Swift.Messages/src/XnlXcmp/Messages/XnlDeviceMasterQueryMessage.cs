/*
 * Sends the device master query, which has no payload, so Render emits only the 14-byte header.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public class XnlDeviceMasterQueryMessage : XnlMessage
    {
        public XnlDeviceMasterQueryMessage()
            : base(XnlMessageTypes.XnlDeviceMasterQuery, XnlProtocolTypes.Xnl)
        {
        }

        protected internal override byte[] RenderPayload()
        {
            return new byte[0];
        }
    }
}
