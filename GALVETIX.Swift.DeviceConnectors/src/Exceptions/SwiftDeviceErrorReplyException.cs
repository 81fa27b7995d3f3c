/*
 * Turns a device error reply into an exception that keeps both the request and the reply messages
 * beside the source string the base class stores. Each constructor passes its message, inner
 * exception or serialization data to the matching base constructor and then assigns the two
 * messages to read-only properties. ToString builds on the base text and adds one dump line per
 * message.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised when a device answers with an error reply. Request and reply are both kept for
    /// diagnostics and dumped only when they are not null.
    /// </summary>
    [Serializable]
    public class SwiftDeviceErrorReplyException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// With no message argument only the source string is set, so Message falls back to the
        /// framework's default text.
        /// </summary>
        public SwiftDeviceErrorReplyException( Message request, Message reply, object exceptionSource )
            : base( exceptionSource )
        {
            Request = request;
            Reply = reply;
        }

        public SwiftDeviceErrorReplyException( string message, Message request, Message reply, object exceptionSource ) 
            : base( message, exceptionSource )
        {
            Request = request;
            Reply = reply;
        }

        public SwiftDeviceErrorReplyException( string message, Exception inner, Message request, Message reply, object exceptionSource ) 
            : base( message, inner, exceptionSource )
        {
            Request = request;
            Reply = reply;
        }

        /// <summary>
        /// Request and Reply come from the arguments; only the base exception state is read from
        /// info.
        /// </summary>
        public SwiftDeviceErrorReplyException( SerializationInfo info, StreamingContext context, Message request, Message reply, object exceptionSource ) 
            : base( info, context, exceptionSource )
        {
            Request = request;
            Reply = reply;
        }

        #endregion

        #region Properties

        public Message Request { get; }
        public Message Reply { get; }

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            // base.ToString already ends with a line break, so each dump below starts on a fresh
            // line, with the request before the reply.
            var result = new StringBuilder( base.ToString() );

            if ( Request != null )
            {
                result.AppendLine( $"Request Message: {Request.Dump()}" );
            }

            if ( Reply != null )
            {
                result.AppendLine( $"Reply Message: {Reply.Dump()}" );
            }

            return result.ToString();
        }

        #endregion Public methods
    }
}
