/*
 * Keeps a device's user data as the single file user.dat on the device's FTP store, reading it
 * into memory, overwriting it from a byte array, or deleting it, all through one SwiftFtpCommands
 * instance.
 */
using System;
using System.IO;

using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;

namespace GALVETIX.Swift.DeviceConnectors.Commands.UserData
{
    public class SwiftUserDataCommandsFtp : SwiftUserDataBase
    {
        #region Fields

        /// <summary>
        /// Owned by this object: Dispose disposes it.
        /// </summary>
        private readonly SwiftFtpCommands m_ftpClient;

        private const string c_dataFileName = "user.dat";

        #endregion Fields

        public SwiftUserDataCommandsFtp([NotNull] SwiftFtpCommands ftpClient)
        {
            if (ftpClient == null)
            {
                throw new ArgumentNullException("ftpClient");
            }
            m_ftpClient = ftpClient;
        }

        [CanBeNull]
        public override byte[] ReadUserData(SwiftProgress progress)
        {
            byte[] result;
            // A missing file is reported as null rather than as an empty array.
            if (m_ftpClient.FtpGetFileInfo(c_dataFileName) != null)
            {
                using (var stream = new MemoryStream())
                {
                    // The whole file is copied into memory before being returned as an array.
                    m_ftpClient.FtpRetrieveOperation(stream, c_dataFileName, -1, progress);
                    result = stream.ToArray();
                }
            }
            else
            {
                return null;
            }
            return result;
        }

        public override void WriteUserData(byte[] udBytes, SwiftProgress progress)
        {
            // Stores the given bytes under the same fixed name, wrapped in a memory stream.
            m_ftpClient.FtpStoreOperation(new MemoryStream(udBytes), c_dataFileName, progress);
        }

        public override void EraseUserData(SwiftProgress progress)
        {
            m_ftpClient.FtpDelete(c_dataFileName);
        }

        public override void Dispose()
        {
            m_ftpClient.Dispose();
        }
    }
}
