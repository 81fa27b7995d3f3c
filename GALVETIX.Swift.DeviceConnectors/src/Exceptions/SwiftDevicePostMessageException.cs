/*
 * Reports a failed message post, keeping the optional request beside the base source string and
 * adding the request's dump after the base text in ToString.
 */
using GALVETIX.Swift.Configurations.Annotations;
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised when posting a message to a device fails. The request may be null, and it is dumped
    /// only when present.
    /// </summary>
    public class SwiftDevicePostMessageException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// CanBeNull marks only the request as optional; the source must still be non-null because
        /// the base constructor calls ToString on it.
        /// </summary>
        public SwiftDevicePostMessageException( [CanBeNull] Message request, object exceptionSource ) 
            : base( exceptionSource )
        {
            Request = request;
        }

        public SwiftDevicePostMessageException( string message, [CanBeNull] Message request, object exceptionSource ) 
            : base( message, exceptionSource )
        {
            Request = request;
        }

        #endregion

        #region Properties

        public Message Request { get; }

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            // The dump line follows the base text, which already ends with a line break.
            var result = new StringBuilder( base.ToString() );

            if ( Request != null )
            {
                result.AppendLine( $"Request Message: {Request.Dump()}" );
            }

            return result.ToString();
        }

        #endregion Public methods
    }
}
