/*
 * Defines a client contract, built on the common operations, for sending EL configuration blocks,
 * running an EL handler, reading, writing and erasing user data, and reading or clearing EL
 * content. Most operations report progress through a callback.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IElSwiftClient : ISwiftCommonOperations
	{
		byte ElVersion { get; }

		void WriteElConfiguration(List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress);

		void ExecuteElHandler(byte[] elHandler);

		byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress);

		void WriteUserData(byte[] udBytes, IProgress<SwiftProgressEventArgs> progress);

		void EraseUserData(IProgress<SwiftProgressEventArgs> progress);

		/// <summary>
		/// WriteEventLogic has two overloads: this one takes the configuration as a list of
		/// byte-array blocks. The other takes it as a single byte array. Both also take a separate
		/// data array.
		/// </summary>
		void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, IProgress<SwiftProgressEventArgs> progress);

		byte[] ReadEventLogic(Progress<SwiftProgressEventArgs> progress);

		void WriteEventLogic(byte[] elConfiguration, byte[] data, IProgress<SwiftProgressEventArgs> progress);

		void ClearEl();
	}
}
