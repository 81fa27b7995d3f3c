/*
 * Signals a device I/O failure. Each constructor passes its arguments straight to the matching
 * base constructor, which stores the source as a string, so Message and ToString come unchanged
 * from the base class.
 */
using System;
using System.Runtime.Serialization;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised on device I/O failure. It adds nothing beyond the base source description.
    /// </summary>
    [Serializable]
    public class SwiftDeviceIoException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// Only the source is set, so Message falls back to the framework's default text.
        /// </summary>
        public SwiftDeviceIoException( object exceptionSource ) 
            : base( exceptionSource )
        {
        }

        public SwiftDeviceIoException( string message, object exceptionSource ) 
            : base( message, exceptionSource )
        {
        }

        public SwiftDeviceIoException( string message, Exception inner, object exceptionSource ) 
            : base( message, inner, exceptionSource )
        {
        }

        public SwiftDeviceIoException( SerializationInfo info, StreamingContext context, object exceptionSource ) 
            : base( info, context, exceptionSource )
        {
        }

        #endregion
    }
}
