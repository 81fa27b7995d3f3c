/*
 * Copies a device file into a caller's stream, one SwiftFtpCommands.ReadBlock call at a time. It
 * stops at an empty block, once the known size is reached, or after the eighth all-zero block. It
 * checks for cancellation before each block and reports progress only when the size is known.
 */
using System;
using System.IO;
using System.Linq;

using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Ftp
{
  public class SwiftFtpFileReader : IDisposable
  {
    /// <summary>
    /// FTP интерфейс.
    /// </summary>
    private SwiftFtpCommands m_client;

    /// <summary>
    /// Конструктор.
    /// </summary>
    /// <param name="client">FTP интерфейс передачи файлов.</param>
    public SwiftFtpFileReader(SwiftFtpCommands client)
    {
      m_client = client;
    }

    /// <summary>
    /// Выполняет операцию получения указанного файла.
    /// </summary>
    /// <param name="stream">Выхродной поток для файла.</param>
    /// <param name="pathname">Путь к файлу.</param>
    /// <param name="fileSize">Размер файла в байтах.</param>
    /// <param name="progress">Обработчик события отображения прогресса выполнения операции.</param>
    public void ReadFile([NotNull] Stream stream, [NotNull] string pathname, int fileSize, SwiftProgress progress)
    {
      if (stream == null) throw new ArgumentNullException("stream");
      if (string.IsNullOrEmpty(pathname))
        throw new ArgumentOutOfRangeException("pathname");

      int fileOffset = 0;
      // Counts all-zero blocks over the whole transfer, whether or not they are consecutive.
      byte n = 0;
      bool last = false;
      try
      {
        while (last == false && stream.CanWrite)
        {
          if (progress != null)
          {
            if (progress.Token.IsCancellationRequested)
              return;
          }

          try
          {
            byte[] data = m_client.ReadBlock(pathname, (uint)fileOffset, (uint)m_client.MessageSize);
            stream.Write(data, 0, data.Length);
            fileOffset += data.Length;
            if (data.All(b => b == 0))
              n++;
            // Example: the eighth all-zero block makes n 8, so n > 7 ends the loop.
            last = (data.Length == 0) || (n > 7);
          }
          catch (Exception e)
          {
            // If ThrowHelper returns without throwing, the loop continues with last unchanged, so
            // the same offset is requested again.
            SwiftProgress.ThrowHelper(progress, e, m_client);
          }

          // A fileSize of -1 means the size is unknown; then no size check and no progress report
          // happen.
          if (fileSize != -1)
          {
            last = last || (fileOffset >= fileSize);
            if (progress != null)
            {
              // When the device returns more than the stated size, the total is raised so the
              // reported current never exceeds it.
              if (fileOffset > fileSize)
                fileSize = fileOffset;
              progress.Report(new SwiftProgressEventArgs(fileSize, fileOffset));
            }
          }
        }
      }
      finally
      {
        // Runs on cancellation and on exceptions as well.
        stream.Flush();
      }
    }

    public void Dispose()
    {
      m_client = null;
    }
  }
}
