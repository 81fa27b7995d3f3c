using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Objects;

namespace GALVETIX.Swift.DeviceConnectors.Commands.DeviceDump
{
	/// <summary>
	/// Implements functionality needed to create Memory Dump of particular device SWIFT IPGate v1 or v2 module.
	/// </summary>
	public class SwiftFtpDeviceDump: ISwiftDeviceDump
	{
		/// <summary>
		/// Listing starts at the device root, and every key in the tree is a path built from it.
		/// </summary>
		private const string c_rootRid = @"\";
		/// <inheritdoc />
		public void MemoryDump(string destinationPath, SwiftIterationsProgress progress)
		{
			var dir = new Dictionary<string, SwiftFileInfo>();
			var ct = progress?.Token ?? CancellationToken.None;
			// The whole tree is listed before any download, so progress knows every file and its
			// size in advance.
			read_dir(c_rootRid, dir, ct);

			if (progress != null)
				foreach (var file in dir)
					progress.Add(file.Key, file.Value.Size);

			foreach (var item in dir)
			{
				// The device folder structure is kept locally, so files with the same name in
				// different device folders stay apart.
				var localPath = get_local_path(destinationPath, item.Key.TrimStart('\\', '/'));
				Directory.CreateDirectory(Path.GetDirectoryName(localPath));
				using (var file = new FileStream(localPath, FileMode.Create))
				{
					m_ftpClient.FtpRetrieveOperation(file, item.Key, item.Value.Size, progress?.Start(item.Key));
					// Cancellation is checked after each file, so the file being retrieved still
					// finishes and is closed.
					if(ct.IsCancellationRequested) return;
				}
			}
		}

		/// <inheritdoc />
		public void Dispose()
		{
			// The FTP client is released, not disposed; its owner keeps that duty.
			m_ftpClient = null;
		}
		/// <summary>
		/// Initializes internal components.
		/// </summary>
		/// <param name="ftpClient"></param>
		public SwiftFtpDeviceDump(SwiftFtpCommands ftpClient)
		{
			m_ftpClient = ftpClient;
		}
		// путь к локальному файлу внутри каталога назначения
		[SuppressMessage("ReSharper", "InconsistentNaming")]
		private static string get_local_path(string destinationPath, string name)
		{
			// A null or empty destination means the current working directory.
			var basePath = Path.GetFullPath(string.IsNullOrEmpty(destinationPath) ? "." : destinationPath);
			var fullPath = Path.GetFullPath(Path.Combine(basePath, name));
			var prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString())
				? basePath
				: basePath + Path.DirectorySeparatorChar;
			// Device-supplied names are resolved and must stay under the destination, so names
			// like "..\x" are rejected with an IOException.
			if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
				throw new IOException($"File name '{name}' points outside of the destination folder.");
			return fullPath;
		}
		// построение дерева каталогов и файлов
		// [FileName, [FileAttributes,FileSize]]
		[SuppressMessage("ReSharper", "InconsistentNaming")]
		private void read_dir(string directory, Dictionary<string, SwiftFileInfo> tree, CancellationToken ct)
		{
			foreach (var file in m_ftpClient.FtpListOperation(directory))
			{
				if (file.Attributes.HasFlag(FileAttributes.Directory))
				{
					// The entries "." and ".." are skipped so the recursion does not loop back on
					// itself.
					if (!".".Equals(file.Name) && !"..".Equals(file.Name))
						read_dir(Path.Combine(directory, file.Name), tree, ct);
				}
				else
				{
					// Dictionary.Add throws if the same full path is listed twice.
					tree.Add(Path.Combine(directory, file.Name), file);
				}

				if(ct.IsCancellationRequested) return;
			}
		}
		private SwiftFtpCommands m_ftpClient;
	}
}
