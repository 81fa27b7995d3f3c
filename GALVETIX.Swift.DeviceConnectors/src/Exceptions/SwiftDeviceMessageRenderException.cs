/*
 * Connector exception that also carries a Message object from the messages layer. Every
 * constructor sets that object, and ToString appends a dump of it after the base text.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    public class SwiftDeviceMessageRenderException : SwiftDeviceConnectorException
    {
        #region Constructors

        public SwiftDeviceMessageRenderException( object exceptionSource, Message messageObject ) 
            : base( exceptionSource )
        {
            MessageObject = messageObject;
        }

        public SwiftDeviceMessageRenderException( string message, object exceptionSource, Message messageObject ) 
            : base( message, exceptionSource )
        {
            MessageObject = messageObject;
        }

        public SwiftDeviceMessageRenderException( string message, Exception inner, object exceptionSource, Message messageObject ) 
            : base( message, inner, exceptionSource )
        {
            MessageObject = messageObject;
        }

        public SwiftDeviceMessageRenderException( SerializationInfo info, StreamingContext context, object exceptionSource, Message messageObject ) 
            : base( info, context, exceptionSource )
        {
            MessageObject = messageObject;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter is public, so the message can be replaced or cleared after construction; a
        /// null value skips the dump.
        /// </summary>
        public Message MessageObject { get; set; }

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            // The base text already ends with a line break, so the dump starts on a line of its
            // own.
            var result = new StringBuilder( base.ToString() );

            if ( MessageObject != null )
            {
                // The dump text comes from Message.Dump and is written as a single "Request
                // Message:" line.
                result.AppendLine( $"Request Message: {MessageObject.Dump()}" );
            }

            return result.ToString();
        }

        #endregion Public methods
    }
}
