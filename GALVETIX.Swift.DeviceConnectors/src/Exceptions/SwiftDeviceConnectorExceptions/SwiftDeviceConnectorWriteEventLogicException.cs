using System;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions
{
    /// <summary>
    /// Class represents an error due to occur during the writing of the Event Logic (EL) to device.
    /// </summary>
    [Serializable]
    public sealed class SwiftDeviceConnectorWriteEventLogicException : SwiftDeviceConnectorException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorWriteEventLogicException"/> class.
        /// </summary>
        public SwiftDeviceConnectorWriteEventLogicException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorWriteEventLogicException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SwiftDeviceConnectorWriteEventLogicException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorWriteEventLogicException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SwiftDeviceConnectorWriteEventLogicException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorWriteEventLogicException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        private SwiftDeviceConnectorWriteEventLogicException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) :
                base(info, context)
        {
        }
    }
}
