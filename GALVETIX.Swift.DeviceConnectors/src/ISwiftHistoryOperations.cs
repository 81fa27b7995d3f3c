/*
 * Defines a client contract for fetching device history between two DateTime bounds as a list of
 * MixedData records. It also covers reading the history index as SwiftSdGpsSession entries, both
 * with progress reporting.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config.Tools;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.Messages.Swift.Messages.Data;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface ISwiftHistoryOperations : ISwiftCommonOperations
	{
		List<MixedData> GetDeviceHistory(DateTime starTime, DateTime endTime, IProgress<SwiftProgressEventArgs> progress);
		List<SwiftSdGpsSession> ReadDeviceHistoryIndex(IProgress<SwiftProgressEventArgs> progress);
	}
}
