/*
 * Reports a request that got no reply in time, keeping the optional request beside the base source
 * string and adding its dump after the base text in ToString.
 */
using GALVETIX.Swift.Configurations.Annotations;
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised when a request gets no reply in time. The request may be null.
    /// </summary>
    public class SwiftDeviceRequestTimeOutException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// Without a message argument, Message is the framework's default text, so the source line
        /// and request dump in ToString carry the detail.
        /// </summary>
        public SwiftDeviceRequestTimeOutException( [CanBeNull] Message request, object exceptionSource ) 
            : base( exceptionSource )
        {
            Request = request;
        }

        public SwiftDeviceRequestTimeOutException( string message, [CanBeNull] Message request, object exceptionSource ) 
            : base( message, exceptionSource )
        {
            Request = request;
        }

        #endregion

        #region Propertie

        public Message Request { get; }

        #endregion

        #region Oerride

        public override string ToString()
        {
            var result = new StringBuilder( base.ToString() );

            // A null request adds no line to the output.
            if ( Request != null )
            {
                result.AppendLine( $"Request Message: {Request.Dump()}" );
            }

            return result.ToString();
        }

        #endregion
    }
}
