/*
 * Defines a client contract for updating a device's firmware from a SwiftFirmware object,
 * reporting progress through a callback.
 */
using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;
using GALVETIX.Swift.Configurations.Firmware;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IFwUpdateSwiftClient : ISwiftCommonOperations
	{
		void UpdateFirmware(SwiftFirmware swiftFirmware, IProgress<SwiftProgressEventArgs> progress);
	}
}
