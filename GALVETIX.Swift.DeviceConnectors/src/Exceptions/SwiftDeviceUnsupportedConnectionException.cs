/*
 * Reports a device that cannot be reached over a given SwiftConnection, keeping that connection
 * beside the source string the base class stores. Each constructor passes its message, inner
 * exception or serialization data to the matching base constructor and then sets the connection.
 * ToString adds one connection line after the base text.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised when a device cannot be reached over the given connection type.
    /// </summary>
    [Serializable]
    public class SwiftDeviceUnsupportedConnectionException : SwiftDeviceConnectorException
    {
        #region Constructors

        public SwiftDeviceUnsupportedConnectionException( object exceptionSource, SwiftConnection connection ) 
            : base( exceptionSource )
        {
            Connection = connection;
        }

        public SwiftDeviceUnsupportedConnectionException( string message, object exceptionSource, SwiftConnection connection ) 
            : base( message, exceptionSource )
        {
            Connection = connection;
        }

        public SwiftDeviceUnsupportedConnectionException( string message, Exception inner, object exceptionSource, SwiftConnection connection ) 
            : base( message, inner, exceptionSource )
        {
            Connection = connection;
        }

        /// <summary>
        /// The connection comes from the argument; only the base exception state is read from info.
        /// </summary>
        public SwiftDeviceUnsupportedConnectionException( SerializationInfo info, StreamingContext context, object exceptionSource, SwiftConnection connection ) 
            : base( info, context, exceptionSource )
        {
            Connection = connection;
        }

        #endregion

        #region Properties

        public SwiftConnection Connection { get; }

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            // Starts from the base dump, which ends with a line break, so the connection line
            // stands on its own.
            var result = new StringBuilder( base.ToString() );

            // Always written, so a null connection shows an empty type.
            result.AppendLine( $"Connection type: {Connection?.ToString()}" );

            return result.ToString();
        }

        #endregion Public methods
    }
}
