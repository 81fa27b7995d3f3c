/*
 * Connector exception for a client that is not open; the SwiftUnknownDevice probes catch it and
 * treat that connection as giving no device info.
 */
using System;
using System.Runtime.Serialization;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    [Serializable]
    public sealed class SwiftDeviceConnectorNotOpenedException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// No message is passed, so Message stays the default text and only the source's ToString
        /// text is kept.
        /// </summary>
        public SwiftDeviceConnectorNotOpenedException( object exceptionSource ) 
            : base( exceptionSource )
        {
        }

        public SwiftDeviceConnectorNotOpenedException( string message, object exceptionSource ) 
            : base( message, exceptionSource )
        {
        }

        public SwiftDeviceConnectorNotOpenedException( string message, Exception inner, object exceptionSource ) 
            : base( message, inner, exceptionSource )
        {
        }

        private SwiftDeviceConnectorNotOpenedException( SerializationInfo info, StreamingContext context, object exceptionSource ) 
            : base( info, context, exceptionSource )
        {
        }

        #endregion
    }
}
