/*
 * Serializable exception type derived from SwiftDeviceConnectorException. Its empty, message and
 * message-plus-inner constructors forward to the base, and its private constructor restores an
 * instance from SerializationInfo during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace GALVETIX.Swift.DeviceConnectors.Exceptions.SwiftDeviceConnectorExceptions
{
	[Serializable]
	public class SwiftDeviceConnectorNotSupportedDeviceException : SwiftDeviceConnectorException
	{
		public SwiftDeviceConnectorNotSupportedDeviceException() { }

		public SwiftDeviceConnectorNotSupportedDeviceException(string message) : base(message) { }

		public SwiftDeviceConnectorNotSupportedDeviceException(string message, Exception inner) : base(message, inner) { }

		private SwiftDeviceConnectorNotSupportedDeviceException(SerializationInfo info,
		  StreamingContext context)
			: base(info, context)
		{ }
	}
}
