using System;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions
{
    /// <summary>
    /// Class represents an error due to Device doesn't support configuration operations.
    /// </summary>
    [Serializable]
    public sealed class SwiftDeviceNotSupportConfigurationsException : SwiftDeviceConnectorException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportConfigurationsException"/> class.
        /// </summary>
        public SwiftDeviceNotSupportConfigurationsException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportConfigurationsException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SwiftDeviceNotSupportConfigurationsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportConfigurationsException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SwiftDeviceNotSupportConfigurationsException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportConfigurationsException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        public SwiftDeviceNotSupportConfigurationsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
