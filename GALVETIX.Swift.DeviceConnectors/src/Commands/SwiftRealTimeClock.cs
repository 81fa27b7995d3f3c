namespace GALVETIX.Swift.DeviceConnectors.Commands
{
    using System;
    using System.Linq;
    using Messages.SwiftV2.Messages.DeviceOperations;
    using SwiftClients;

    /// <summary>
    ///   Swift Real Time Clock class
    /// </summary>
    public class SwiftRealTimeClock : IDisposable
    {
        /// <summary>
        ///   Swift client
        /// </summary>
        private SwiftClient m_client;

        /// <summary>
        ///   RealTimeClock Class constructor
        /// </summary>
        /// <param name="client"> Client object </param>
        public SwiftRealTimeClock(SwiftClient client)
        {
            m_client = client;
        }

        #region ISwiftCommonOperations Members

        /// <summary>
        ///   Set date time.
        /// </summary>
        public void SetDateTime(DateTime dateTime)
        {
             // The result of the request is discarded. SetDateTime only waits for the call to
             // return.
             m_client.Request(new SwiftDeviceSetDateTimeRequest(dateTime, false));
        }

        /// <summary>
        ///   Get date time.
        /// </summary>
        /// <returns> </returns>
        public DateTime GetDateTime()
        {
            // The reply is cast to the get-time reply type, so a reply of any other type throws
            // InvalidCastException.
            return ((SwiftDeviceGetDateTimeReply) m_client.Request(new SwiftDeviceGetDateTimeRequest())).DateTime;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // After Dispose, calls throw NullReferenceException. The client itself is not disposed
            // here.
            m_client = null;
        }
        #endregion
    }
}
