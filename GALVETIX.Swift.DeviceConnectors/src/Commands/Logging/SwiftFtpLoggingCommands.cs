/*
 * Downloads and deletes the plain files in the device's \Log folder over FTP, using an FTP command
 * object supplied by the caller. GetLogFiles lists the folder once and registers every file with
 * the progress tracker before any transfer starts. It then copies each file into the target
 * directory, after GetOutputFilePath has checked the resulting path. ClearLogFiles lists the same
 * folder again and deletes each entry that is not a directory.
 */
using System;
using System.IO;
using System.Linq;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Logging
{
    public class SwiftFtpLoggingCommands : SwiftLoggingBase
    {
        private const string c_logRoot = @"\Log";
        /// <summary>
        /// The caller owns this client: Dispose only drops this reference and does not dispose the
        /// client.
        /// </summary>
        private SwiftFtpCommands m_ftpClient;

        public SwiftFtpLoggingCommands([NotNull] SwiftFtpCommands ftpClient)
        {
            m_ftpClient = ftpClient;
        }

        public override void GetLogFiles(string targetDirectory, [CanBeNull] SwiftIterationsProgress progress)
        {
            var files = m_ftpClient.FtpListOperation(c_logRoot).Where(f => !f.Attributes.HasFlag(FileAttributes.Directory)).ToList();

            // A folder that is empty, or that holds only subdirectories, is treated as an error
            // rather than a no-op.
            if (files.Count == 0)
            {
                throw new SwiftDeviceIoException("Files '\\Log' not found");
            }

            if (progress != null)
            {
                foreach (var fileInfo in files)
                {
                    progress.Add(fileInfo.Name, fileInfo.Size);
                }
            }

            foreach (var file in files)
            {
                var outputFilePath = GetOutputFilePath(targetDirectory, file.Name);
                using (var fs = new FileStream(outputFilePath, FileMode.Create))
                {
                    var path = Path.Combine(c_logRoot, file.Name);
                    m_ftpClient.FtpRetrieveOperation(fs, path, file.Size, progress?.Start(file.Name));
                }
            }
        }

        /// <summary>
        /// Keeps each written file inside targetDirectory. With targetDirectory C:\out, a device
        /// file named ..\x.log resolves to C:\x.log, which does not start with C:\out\, so the
        /// method throws. A rooted name also fails, because Path.Combine then returns the name
        /// itself.
        /// </summary>
        private static string GetOutputFilePath(string targetDirectory, string fileName)
        {
            var outputFilePath = Path.Combine(targetDirectory, fileName);
            var baseDir = Path.GetFullPath(string.IsNullOrEmpty(targetDirectory) ? "." : targetDirectory);
            // The trailing separator stops a sibling folder such as C:\outer from passing the
            // prefix test for C:\out.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }

            var fullPath = Path.GetFullPath(outputFilePath);
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new SwiftDeviceIoException("File name '" + fileName + "' is invalid");
            }

            return outputFilePath;
        }

        public override void ClearLogFiles()
        {
            var files = m_ftpClient.FtpListOperation(c_logRoot);
            foreach (var fileInfo in files)
            {
                if (!fileInfo.Attributes.HasFlag(FileAttributes.Directory))
                {
                    m_ftpClient.FtpDelete(Path.Combine(c_logRoot, fileInfo.Name));
                }
            }
        }

        public override void Dispose()
        {
            m_ftpClient = null;
        }
    }
}
