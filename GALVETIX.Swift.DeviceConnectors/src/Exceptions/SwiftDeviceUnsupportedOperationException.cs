/*
 * Reports an operation that a device does not implement, keeping the operation name beside the
 * source string from the base class. Each constructor passes its arguments to the matching base
 * constructor and stores the name exactly as given, with no check for null or empty.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised for an operation the device does not implement. OperationName is appended to the
    /// dump.
    /// </summary>
    public class SwiftDeviceUnsupportedOperationException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// Without a message argument, Message is the framework's default text, so the name can be
        /// seen only through OperationName or ToString.
        /// </summary>
        public SwiftDeviceUnsupportedOperationException( object exceptionSource, string operationName ) 
            : base( exceptionSource )
        {
            OperationName = operationName;
        }

        public SwiftDeviceUnsupportedOperationException( string message, object exceptionSource, string operationName ) 
            : base( message, exceptionSource )
        {
            OperationName = operationName;
        }

        public SwiftDeviceUnsupportedOperationException( string message, Exception inner, object exceptionSource, string operationName ) 
            : base( message, inner, exceptionSource )
        {
            OperationName = operationName;
        }

        public SwiftDeviceUnsupportedOperationException( SerializationInfo info, StreamingContext context, object exceptionSource, string operationName ) 
            : base( info, context, exceptionSource )
        {
            OperationName = operationName;
        }

        #endregion

        #region Properties

        public string OperationName { get; }

        #endregion Properties

        #region Public methods

        public override string ToString()
        {
            var result = new StringBuilder( base.ToString() );

            // This line is written even when OperationName is null or empty, which gives
            // "Operation Name: " with nothing after it.
            result.AppendLine( $"Operation Name: {OperationName}" );

            return result.ToString();
        }

        #endregion Public methods
    }
}
