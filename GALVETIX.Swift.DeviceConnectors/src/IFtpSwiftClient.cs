/*
 * Defines a client contract for path-based file operations on a device: deleting a file, removing
 * a directory, listing entries, retrieving and storing contents, and clearing external memory.
 * Listing, retrieving and storing each come in two forms. One form returns a list or byte array,
 * or takes a byte array. The other form works with a caller-supplied Stream. Of these pairs, only
 * the byte-array retrieve and store forms take a progress callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Config;
using GALVETIX.Swift.Configurations.Config.Tools;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors
{
	public interface IFtpSwiftClient : ISwiftCommonOperations
	{
		void FtpDelete(string pathname);
		void FtpRemoveDir(string pathname);
		List<SwiftFileInfo> FtpListOperation(string pathname);
		void FtpListOperation(Stream stream, string pathname);
		byte[] FtpRetrieveOperation(string pathname, IProgress<SwiftProgressEventArgs> progress);
		void FtpRetrieveOperation(Stream stream, string pathname);
		void FtpStoreOperation(string pathname, byte[] payload, IProgress<SwiftProgressEventArgs> progress);
		void FtpStoreOperation(Stream stream, string pathname);

		/// <summary>
		/// This has the same signature as IExtMemSwiftClient.ClearExternalMemory, so a class
		/// implementing both interfaces can satisfy both with one method.
		/// </summary>
		void ClearExternalMemory(IProgress<SwiftProgressEventArgs> progress);
	}
}
