using System.Collections.Generic;
using System.IO;

using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.Ftp;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Commands.History
{
  /// <summary>
  /// Возможность сохранить в файл на диске историю.
  /// </summary>
  public class SwiftSdHistoryCommands : SwiftHistoryCommands
  {
    /// <summary>
    /// FTP интерфейс устройства.
    /// </summary>
    private SwiftFtpCommands m_ftpClient;

    /// <summary>
    /// Конструктор.
    /// </summary>
    /// <param name="swiftClient">Клиент доступа.</param>
    /// <param name="ftpClient">FTP интерфейс.</param>
    public SwiftSdHistoryCommands([NotNull] SwiftClient swiftClient, [NotNull] SwiftFtpCommands ftpClient)
      : base(swiftClient)
    {
      m_ftpClient = ftpClient;
    }

    /// <summary>
    /// Downloads the session index file into memory in full and parses it. The size is passed as
    /// -1, so only an empty block ends the transfer.
    /// </summary>
    internal List<SwiftSdGpsSession> ReadSdDeviceHistoryIndex(SwiftProgress progress)
    {
      using (var stream = new MemoryStream())
      {
        m_ftpClient.FtpRetrieveOperation(stream, @"\EL\Session.ds1", -1, progress);
        return SwiftSdGpsSession.ParseSdIndex(stream.ToArray());
      }
    }

    /// <summary>
    /// Освобождает ресурсы. 
    /// </summary>
    public override void Dispose()
    {
      // The FTP commands object is not disposed here, only released. The base then drops the
      // client.
      m_ftpClient = null;
      base.Dispose();
    }
  }
}
