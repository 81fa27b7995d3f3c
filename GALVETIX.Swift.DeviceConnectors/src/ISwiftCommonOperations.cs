/*
 * Defines the base contract that most client interfaces here extend. It covers requesting device
 * information and resetting the device, each with progress reporting.
 */
using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface ISwiftCommonOperations
	{
		void GetDeviceInfo(IProgress<SwiftProgressEventArgs> progress);
		void SystemReset(IProgress<SwiftProgressEventArgs> progress);
	}
}
