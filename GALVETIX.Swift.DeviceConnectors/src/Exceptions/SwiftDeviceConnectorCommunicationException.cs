/*
 * Serializable, sealed exception type derived from SwiftDeviceConnectorException. Its three public
 * constructors forward message and inner exception to the base, and the private constructor
 * rebuilds an instance during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions
{
	[Serializable]
	public sealed class SwiftDeviceConnectorCommunicationException : SwiftDeviceConnectorException
	{
		public SwiftDeviceConnectorCommunicationException() { }

		public SwiftDeviceConnectorCommunicationException(string message)
			: base(message)
		{
		}

		public SwiftDeviceConnectorCommunicationException(string message, Exception inner)
			: base(message, inner)
		{
		}

		private SwiftDeviceConnectorCommunicationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
