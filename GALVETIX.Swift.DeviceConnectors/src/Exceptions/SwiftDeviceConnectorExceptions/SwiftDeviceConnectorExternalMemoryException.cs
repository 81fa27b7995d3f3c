/*
 * Serializable exception type derived from SwiftDeviceConnectorException. It has the usual empty,
 * message and message-plus-inner constructors, all forwarding to the base, and a private
 * serialization constructor for deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions
{
	[Serializable]
	public class SwiftDeviceConnectorExternalMemoryException : SwiftDeviceConnectorException
	{
		public SwiftDeviceConnectorExternalMemoryException() { }

		public SwiftDeviceConnectorExternalMemoryException(string message) : base(message) { }

		public SwiftDeviceConnectorExternalMemoryException(string message, Exception inner) : base(message, inner) { }

		private SwiftDeviceConnectorExternalMemoryException(SerializationInfo info,
		  StreamingContext context)
			: base(info, context)
		{ }
	}
}
