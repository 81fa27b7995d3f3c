using System;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions
{
    /// <summary>
    /// Class represents an exception due to the Device doesn't support Event logic (EL).
    /// </summary>
    [Serializable]
    public sealed class SwiftDeviceNotSupportEventLogicException : SwiftDeviceConnectorException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportEventLogicException"/> class.
        /// </summary>
        public SwiftDeviceNotSupportEventLogicException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportEventLogicException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SwiftDeviceNotSupportEventLogicException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportEventLogicException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SwiftDeviceNotSupportEventLogicException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceNotSupportEventLogicException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        public SwiftDeviceNotSupportEventLogicException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
