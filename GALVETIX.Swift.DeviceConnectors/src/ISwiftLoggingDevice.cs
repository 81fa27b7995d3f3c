/*
 * Defines a client contract for fetching a device's log files as a dictionary of byte contents
 * keyed by string, with progress reporting.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface ISwiftLoggingDevice : ISwiftCommonOperations
	{
		Dictionary<string, byte[]> GetLogFiles(IProgress<SwiftProgressEventArgs> progress);
	}
}
