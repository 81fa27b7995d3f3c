/*
 * Downloads three device files from the root directory into a local directory: the session index,
 * the location index and the location data. Their names are the given base name plus the suffixes
 * .SSI, .SGI and .SGD. The root is listed once, and all three files must appear in it before any
 * local file is written. After that, each file is retrieved into its own local file with its
 * listed size as the expected length. When a progress object is given, each file is registered
 * with it and gets its own progress handle.
 */
using System;
using System.IO;

using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Commands.History
{
  public class SwiftTickIndexedHistoryDumpCommands : SwiftTickIndexedHistoryCommands
  {
    private readonly SwiftFtpCommands m_ftpClient;
    private const string c_rootDir = @"\";
    private readonly string m_sessionIdx;
    private readonly string m_locationIdx;
    private readonly string m_locationData;

    /// <summary>
    /// Конструктор.
    /// </summary>
    /// <param name="swiftClient">Клиент доступа.</param>
    /// <param name="ftpClient">FTP интерфейс.</param>
    public SwiftTickIndexedHistoryDumpCommands(SwiftClient swiftClient, SwiftFtpCommands ftpClient, string fileName)
      : base(swiftClient)
    {
      if (ftpClient == null)
        throw new ArgumentNullException("ftpClient");
      m_ftpClient = ftpClient;
      m_sessionIdx = fileName + ".SSI";
      m_locationIdx = fileName + ".SGI";
      m_locationData = fileName + ".SGD";
    }

    public override void DownloadHistory(string destinationPath, SwiftIterationsProgress progress)
    {
      if (Directory.Exists(destinationPath) == false)
        Directory.CreateDirectory(destinationPath);

      // A single listing call serves all three lookups.
      var fileList = m_ftpClient.FtpListOperation(c_rootDir);

      // string.Equals is ordinal here, so names must match the listing exactly, including case.
      var sessionFile = fileList.Find(f => f.Name.Equals(m_sessionIdx));
      // A missing file throws before any local file is created, though the destination directory
      // may already exist.
      if (sessionFile == null)
        throw new SwiftFtpDeviceFileNotFoundException(this, m_sessionIdx);

      var locationIdxFile = fileList.Find(f => f.Name.Equals(m_locationIdx));
      if (locationIdxFile == null)
        throw new SwiftFtpDeviceFileNotFoundException(this, m_locationIdx);

      var locationFile = fileList.Find(f => f.Name.Equals(m_locationData));
      if (locationFile == null)
        throw new SwiftFtpDeviceFileNotFoundException(this, m_locationData);

      if (progress != null)
      {
        // All three files are registered with their sizes before the first download starts.
        progress.Add(sessionFile.Name, sessionFile.Size);
        progress.Add(locationIdxFile.Name, locationIdxFile.Size);
        progress.Add(locationFile.Name, locationFile.Size);
      }

      // FileMode.Create replaces any existing local file with the same name.
      using (var sessionStream = new FileStream(Path.Combine(destinationPath, sessionFile.Name), FileMode.Create))
      {
        // The listed size is passed on, so the retrieval stops once that many bytes have arrived.
        m_ftpClient.FtpRetrieveOperation(sessionStream, Path.Combine(c_rootDir, sessionFile.Name), sessionFile.Size, progress?.Start(sessionFile.Name));
      }
      using (var locationIdxStream = new FileStream(Path.Combine(destinationPath, locationIdxFile.Name), FileMode.Create))
      {
        m_ftpClient.FtpRetrieveOperation(locationIdxStream, Path.Combine(c_rootDir, locationIdxFile.Name), locationIdxFile.Size, progress?.Start(locationIdxFile.Name));
      }
      using (var locationStream = new FileStream(Path.Combine(destinationPath, locationFile.Name), FileMode.Create))
      {
        m_ftpClient.FtpRetrieveOperation(locationStream, Path.Combine(c_rootDir, locationFile.Name), locationFile.Size, progress?.Start(locationFile.Name));
      }
    }

    public override void Dispose()
    {
      // Clears the FTP client's own client reference first, then the base class clears Client.
      m_ftpClient.Dispose();
      base.Dispose();
    }
  }
}
