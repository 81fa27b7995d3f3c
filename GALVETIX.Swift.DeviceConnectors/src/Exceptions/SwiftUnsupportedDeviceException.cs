/*
 * Signals an unsupported device type. Each of the four constructors passes its arguments straight
 * to the matching base constructor, so Message and ToString come from the base class and the
 * source is kept only as its ToString text.
 */
using System;
using System.Runtime.Serialization;
using GALVETIX.Swift.DeviceConnectors.Devices;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
    /// <summary>
    /// Raised when a device type is not supported. This adds nothing beyond the base source
    /// description.
    /// </summary>
    public class SwiftUnsupportedDeviceException : SwiftDeviceConnectorException
    {
        #region Constructors

        /// <summary>
        /// With only a source, Message is the framework's default text.
        /// </summary>
        public SwiftUnsupportedDeviceException( object exceptionSource ) 
            : base( exceptionSource )
        {
        }

        public SwiftUnsupportedDeviceException( string message, object exceptionSource ) 
            : base( message, exceptionSource )
        {
        }

        public SwiftUnsupportedDeviceException( string message, Exception inner, object exceptionSource ) 
            : base( message, inner, exceptionSource )
        {
        }

        public SwiftUnsupportedDeviceException( SerializationInfo info, StreamingContext context, object exceptionSource ) 
            : base( info, context, exceptionSource )
        {
        }

        #endregion
    }
}
