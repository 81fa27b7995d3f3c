/*
 * Connector exception for a rejected operation; it keeps the request object and lists it in
 * ToString. The SwiftUnknownDevice probes catch it and treat the connection as not supporting the
 * info query.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    [Serializable]
    public class SwiftDeviceOperationRejectedException : SwiftDeviceConnectorException
    {
        #region Constructors

        public SwiftDeviceOperationRejectedException( object request, object exceptionSource )
            : base( exceptionSource )
        {
            Request = request;
        }

        /// <summary>
        /// The argument order differs from the first constructor: the message comes first, then the
        /// request, then the source.
        /// </summary>
        public SwiftDeviceOperationRejectedException( string message, object operationObject, object exceptionSource )
            : base( message, exceptionSource )
        {
            Request = operationObject;
        }

        public SwiftDeviceOperationRejectedException( string message, Exception inner, object request, object exceptionSource )
            : base( message, inner, exceptionSource )
        {
            Request = request;
        }

        public SwiftDeviceOperationRejectedException( SerializationInfo info, StreamingContext context, object request, object exceptionSource )
            : base( info, context, exceptionSource )
        {
            Request = request;
        }

        #endregion

        #region Properties

        public object Request { get; }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Adds a "Request Object:" line with the request's ToString after the base text, but only
        /// when Request is non-null.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder( base.ToString() );

            if ( Request != null )
            {
                result.AppendLine( $"Request Object: {Request ?.ToString()}" );
            }

            return result.ToString();
        }

        #endregion Public methods
    }
}
