/*
 * Fetches or deletes a single named log file in the device's FTP root; the name is fixed at
 * construction. GetLogFiles asks for that file's info first, so a missing file throws before
 * anything is created locally. The reported size is then reused for both the progress total and
 * the transfer.
 */
using System;
using System.IO;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Logging
{
    public class SwiftFtpLoggingCommandsV2 : SwiftLoggingBase
    {
        private readonly string m_logFileName;
        /// <summary>
        /// Path.Combine with this root turns a name like a.log into \a.log, for the info request,
        /// the download and the delete alike.
        /// </summary>
        private const string c_logRoot = @"\";
        private readonly SwiftFtpCommands m_ftpClient;

        public SwiftFtpLoggingCommandsV2([NotNull] SwiftFtpCommands ftpClient, [NotNull] string fileName)
        {
            if (ftpClient == null)
            {
                throw new ArgumentNullException(nameof(ftpClient));
            }

            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            m_ftpClient = ftpClient;
            m_logFileName = fileName;
        }

        public override void GetLogFiles(string targetDirectory, SwiftIterationsProgress progress)
        {
            var logFilePath = Path.Combine(c_logRoot, m_logFileName);

            var info = m_ftpClient.FtpGetFileInfo(logFilePath);
            if (info == null)
            {
                throw new SwiftDeviceIoException("File '" + logFilePath + "' not found");
            }

            progress?.Add(info.Name, info.Size);

            // FileMode.Create overwrites any existing local file of the same name in
            // targetDirectory.
            using (var fs = new FileStream(Path.Combine(targetDirectory, m_logFileName), FileMode.Create))
            {
                m_ftpClient.FtpRetrieveOperation(fs, logFilePath, info.Size, progress?.Start(info.Name));
            }
        }

        public override void ClearLogFiles()
        {
            m_ftpClient.FtpDelete(Path.Combine(c_logRoot, m_logFileName));
        }

        /// <summary>
        /// This class owns its FTP client and disposes it, whereas SwiftFtpLoggingCommands only
        /// drops its reference.
        /// </summary>
        public override void Dispose()
        {
            m_ftpClient.Dispose();
        }
    }
}
