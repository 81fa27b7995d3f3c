using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors
{
	/// <summary>
	/// A device the program talks to: what it is, the connections it takes and the link to it.
	/// </summary>
	public interface ISwiftDevice
	{
		SwiftDeviceInfo DeviceInfo { get; set; }

		SwiftConnection Connection { get; }

		bool Connected { get; }

		Type[] GetInterfaces();

		bool Connect(SwiftConnection connection);

		void Disconnect();
	}
}
