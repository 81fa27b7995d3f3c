using System;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions
{
    /// <summary>
    /// Class represents an error due to occur during the FW Update process.
    /// </summary>
    [Serializable]
    public class SwiftDeviceConnectorUpdateFirmwareException : SwiftDeviceConnectorException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorUpdateFirmwareException"/> class.
        /// </summary>
        public SwiftDeviceConnectorUpdateFirmwareException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorUpdateFirmwareException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SwiftDeviceConnectorUpdateFirmwareException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorUpdateFirmwareException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SwiftDeviceConnectorUpdateFirmwareException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftDeviceConnectorUpdateFirmwareException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        private SwiftDeviceConnectorUpdateFirmwareException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) :
                base(info, context)
        {
        }
    }
}
