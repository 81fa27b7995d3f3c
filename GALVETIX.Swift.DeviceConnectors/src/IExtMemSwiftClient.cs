/*
 * Defines a client contract for reading external memory as a byte array and for clearing it, both
 * reporting progress through a callback.
 */
using System;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IExtMemSwiftClient : ISwiftCommonOperations
	{
		byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress);
		void ClearExternalMemory(IProgress<SwiftProgressEventArgs> progress);
	}
}
