using System;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    /// <summary>
    /// An XCMP data session with one XNL end point; the data the end point sends in the session is
    /// handed to the callback.
    /// </summary>
    public class XcmpDataSession
    {
        private readonly DataSessionCallBack m_callBack;

        internal XcmpDataSession(SwiftXnlEndPoint xnlEndPoint, DataSessionCallBack callBack)
        {
            XnlEndPoint = xnlEndPoint ?? throw new ArgumentNullException(nameof(xnlEndPoint));
            m_callBack = callBack ?? throw new ArgumentNullException(nameof(callBack));
        }

        public SwiftXnlEndPoint XnlEndPoint { get; }

        internal void Invoke(byte sessionId, byte[] data)
        {
            m_callBack(sessionId, data);
        }
    }
}
