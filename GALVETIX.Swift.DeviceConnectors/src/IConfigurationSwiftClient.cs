/*
 * Defines a client contract that adds configuration write and read operations to the common
 * operations, each reporting progress through a callback.
 */
using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IConfigurationSwiftClient : ISwiftCommonOperations
	{
		void WriteConfiguration(IProgress<SwiftProgressEventArgs> progress);
		void ReadConfiguration(IProgress<SwiftProgressEventArgs> progress);
	}

}
