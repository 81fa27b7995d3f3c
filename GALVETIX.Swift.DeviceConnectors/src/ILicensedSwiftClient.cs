/*
 * Defines a client contract that sends encrypted server data to a device and returns a
 * SwiftDeviceInfo, reporting progress.
 */
using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface ILicensedSwiftClient : ISwiftCommonOperations
	{
		SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData, IProgress<SwiftProgressEventArgs> progress);
	}
}
