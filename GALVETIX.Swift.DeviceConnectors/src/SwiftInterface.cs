/*
 * Abstract base for every transport endpoint. Subclasses define equality, and ToString starts with
 * the concrete type name. GetSystemInterfaces lists serial, then HID, then IP gateway interfaces
 * found on this machine.
 */
using System;
using System.Collections.Generic;

namespace GALVETIX.Swift.DeviceConnectors
{
	public abstract class SwiftInterface : IEquatable<SwiftInterface>
	{
		public abstract bool Equals(SwiftInterface other);

		public override string ToString()
		{
			return GetType().Name;
		}

		internal static List<SwiftInterface> GetSystemInterfaces()
		{
			var value = new List<SwiftInterface>();
			value.AddRange(SwiftSerialInterface.GetSystemInterfaces());
			value.AddRange(SwiftHidInterface.GetSystemInterfaces());
			value.AddRange(SwiftIpInterface.GetSystemInterfaces());

			return value;
		}
	}
}
