using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Ftp
{
  /// <summary>
  /// FTP интерфейс взаимодействия с внешней памятью устройства.
  /// Позволяет выполнить любую FTP операцию с файлами и каталогами.
  /// </summary>
  public class SwiftFtpCommands : IDisposable
  {
    /// <summary>
    /// Клиент ретранслятор запросов.
    /// </summary>
    private SwiftClient m_swiftClient;

    /// <summary>
    /// Максимальный размер файла.
    /// </summary>
    public const int MaxFileSize = int.MaxValue;

    /// <summary>
    /// Размер сообщения в байтах.
    /// </summary>
    private int m_messageSize = -1;

    /// <summary>
    /// Создаёт интерфейс доступа к FTP команде устройства.
    /// </summary>
    /// <param name="swiftClient">Клиент ретранслятор запросов.</param>
    public SwiftFtpCommands([NotNull] SwiftClient swiftClient)
    {
      m_swiftClient = swiftClient;
    }

    /// <summary>
    /// Возможно ли выполнить запрос к внешней памяти.
    /// </summary>
    internal bool IsOpen { get { return (m_swiftClient != null) && m_swiftClient.IsOpen; } }

    /// <summary>
    /// Максимально возможный размер сообщения в байтах.
    /// </summary>
    internal int MessageSize
    {
      get
      {
        // The payload size is asked from the client once and cached. -1 means not yet known.
        if (m_messageSize == -1 && m_swiftClient != null)
          m_messageSize = (int)m_swiftClient.CalculateMessagePayloadSize();
        return m_messageSize;
      }
    }

    /// <summary>
    /// Удаляет файл или каталого.
    /// </summary>
    /// <param name="pathname">Путь к файлу.</param>
    public void FtpDelete([NotNull] string pathname)
    {
      // An empty path is rejected before any request is sent.
      if (string.IsNullOrEmpty(pathname))
        throw new ArgumentOutOfRangeException("pathname");
      m_swiftClient.Request(new SwiftFsDeleteRequest(pathname));
    }

    /// <summary>
    /// Удаляет каталог.
    /// </summary>
    /// <param name="pathname">Путь к файлу.</param>
    public void FtpRemoveDir(string pathname)
    {
      // Directories are removed with the same device request as files.
      FtpDelete(pathname);
    }

    /// <summary>
    /// Lists a directory in pages. Each request passes the highest FileId seen so far. A reply of
    /// exactly one byte means there are no more entries.
    /// </summary>
    public List<SwiftFileInfo> FtpListOperation([NotNull] string pathname)
    {
      if (string.IsNullOrEmpty(pathname))
        throw new ArgumentOutOfRangeException("pathname");

      var result = new List<SwiftFileInfo>();
      // запрос по файловому листингу
      uint lastIndex = 0;
      bool completed;
      do
      {
        var reply =
          (SwiftFsListReplyMessage)
            m_swiftClient.Request(new SwiftFsListRequestMessage(pathname, lastIndex, (uint) m_swiftClient.MaxMessageSize));
        completed = reply.Payload.Length == 1; // one byte last
        int pos = 0;
        while (pos < reply.Payload.Length && !completed)
        {
          var item = new SwiftFileInfo(reply.Payload, ref pos);
          // One trailing byte after the last entry ends the listing.
          completed = reply.Payload.Length - pos == 1; // one byte last
          if (lastIndex < item.FileId) lastIndex = item.FileId;
          result.Add(item);
        }
      } while (!completed);
      return result;
    }

    /// <summary>
    /// Получить запись файла на устройстве.
    /// </summary>
    /// <param name="pathname">Полный путь к файлу.</param>
    /// <returns>Информацию о файле.</returns>
    public SwiftFileInfo FtpGetFileInfo([NotNull] string pathname)
    {
      // A path that ends in a separator has no name and is rejected. The root is used when there
      // is no directory part. Names match ignoring case, and the result is null when nothing
      // matches.
      var fileName = Path.GetFileName(pathname);
      if (string.IsNullOrEmpty(fileName))
        throw new ArgumentOutOfRangeException("pathname", pathname, "Is not a file");

      var dirName = Path.GetDirectoryName(pathname);
      if (string.IsNullOrEmpty(dirName))
        dirName = @"\";
      var files = FtpListOperation(dirName);
      return files.FirstOrDefault(f => f.Name.Equals(fileName, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Выполняет операцию получения листинга указанного каталога.
    /// </summary>
    /// <param name="stream">Выходной поток.</param>
    /// <param name="pathname">Путь к каталогу.</param>
    public void FtpListOperation([NotNull] Stream stream, [NotNull] string pathname)
    {
      if (stream == null)
        throw new ArgumentNullException("stream");
      if (string.IsNullOrEmpty(pathname))
        throw new ArgumentOutOfRangeException("pathname");

      uint lastIndex = 0;
      // The writer is flushed but never disposed, so the caller's stream stays open.
      var textStream = new StreamWriter(stream, Encoding.ASCII);
      try
      {
        bool completed;
        do
        {
          var reply =
            (SwiftFsListReplyMessage)
              m_swiftClient.Request(new SwiftFsListRequestMessage(pathname, lastIndex,
                (uint) m_swiftClient.MaxMessageSize));
          completed = reply.Payload.Length == 1; // one byte last
          int pos = 0;
          while ((pos < reply.Payload.Length) && !completed)
          {
            var item = new SwiftFileInfo(reply.Payload, ref pos);
            completed = reply.Payload.Length - pos == 1; // one byte last
            if (lastIndex < item.FileId) lastIndex = item.FileId;
            textStream.WriteLine(item.ToFtpString());
          }
          textStream.Flush();
        } while (!completed);
      }
      finally
      {
        textStream.Flush();
      }
    }

    /// <summary>
    /// Выполняет операцию получения указанного файла.
    /// </summary>
    /// <param name="stream">Выхродной поток для файла.</param>
    /// <param name="pathname">Путь к файлу.</param>
    /// <param name="fileSize">Размер файла в байтах.</param>
    /// <param name="progress">Обработчик события отображения прогресса выполнения операции.</param>
    public void FtpRetrieveOperation([NotNull] Stream stream, [NotNull] string pathname, int fileSize, SwiftProgress progress)
    {
      if (stream == null)
        throw new ArgumentNullException("stream");
      if (string.IsNullOrEmpty(pathname))
        throw new ArgumentOutOfRangeException("pathname");

      // Reads in blocks until an empty block comes back, or until fileOffset reaches fileSize when
      // fileSize is not -1. With -1, progress is not reported.
      int fileOffset = 0;
      bool last = false;
      try
      {
        while (last == false && stream.CanWrite)
        {
          if (progress != null)
          {
            // Cancellation returns quietly. Data already written is flushed in finally.
            if (progress.Token.IsCancellationRequested)
              return;
          }

          try
          {
            byte[] data = ReadBlock(pathname, (uint)fileOffset, (uint)MessageSize);
            stream.Write(data, 0, data.Length);
            fileOffset += data.Length;
            last = data.Length == 0;
          }
          catch (Exception e)
          {
            // The loop continues only if SwiftProgress.ThrowHelper returns.
            SwiftProgress.ThrowHelper(progress, e, m_swiftClient);
          }

          if (fileSize != -1)
          {
            last = last || (fileOffset >= fileSize);
            if (progress != null)
            {
              // The total grows to the received amount. For example, a size of 1000 with an offset
              // of 1024 reports 1024 of 1024.
              if (fileOffset > fileSize)
                fileSize = fileOffset;
              progress.Report(new SwiftProgressEventArgs(fileSize, fileOffset));
            }
          }
        }
      }
      finally
      {
        stream.Flush();
      }
    }
    /// <summary>
    /// Сохраняет в файл указанный входной поток.
    /// </summary>
    /// <param name="stream">Входной поток.</param>
    /// <param name="pathname">Путь к файлу.</param>
    /// <param name="progress">Обработчик события отображения прогресса выполнения операции.</param>
    public void FtpStoreOperation([NotNull] Stream stream, [NotNull] string pathname, SwiftProgress progress)
    {
      // Writes the input in MessageSize chunks at increasing offsets until it ends or is
      // cancelled. With progress given, stream.Length must be supported.
      int fileOffset = 0;
      while (stream.CanRead)
      {
        if (progress != null)
        {
          if (progress.Token.IsCancellationRequested)
            break;
        }
        var data = new byte[MessageSize];
        int length = stream.Read(data, 0, data.Length);
        if (length == 0)
          break;
        // The last chunk is cut to the bytes actually read, so no padding is written.
        Array.Resize(ref data, length);
        try
        {
          WriteBlock(pathname, (uint)fileOffset, data);
          fileOffset += data.Length;
        }
        catch (Exception e)
        {
          SwiftProgress.ThrowHelper(progress, e, m_swiftClient);
        }

        if (progress != null) progress.Report(new SwiftProgressEventArgs(stream.Length, fileOffset));
      }
    }

    /// <summary>
    /// Clears the card by formatting it.
    /// </summary>
    public void ClearExternalMemory()
    {
      FormatSdCard();
    }

    public void FormatSdCard()
    {
      m_swiftClient.RequestInternal(new SwiftDeviceFormatSdRequest(), 1, 5000);
    }

    public void Dispose()
    {
      // After this, IsOpen is false. The client itself is not disposed.
      m_swiftClient = null;
    }

    public override string ToString()
    {
      return string.Format("FTP: {0}", m_swiftClient);
    }

    internal byte[] ReadBlock(string fileName, uint position, uint count)
    {
      var request = new SwiftFsRetriveRequestMessage(fileName, position, count);
      try
      {
        var reply = (SwiftFsRetriveReplyMessage)m_swiftClient.Request(request);
        return reply.Payload;
      }
      catch (SwiftDeviceErrorReplyException e)
      {
        // A FileNotFound device error becomes SwiftFtpDeviceFileNotFoundException. Every other
        // error is rethrown unchanged.
        var replyData = e.Reply as SwiftDeviceOperationErrorReply;
        if (replyData != null)
          if (replyData.ErrorCode == SwiftDeviceOperationErrorReply.ErrorCodes.FileNotFound)
            throw new SwiftFtpDeviceFileNotFoundException(this, fileName);
        throw;
      }
    }

    internal void WriteBlock(string fileName, uint position, byte[] data)
    {
      var request = new SwiftFsStoreRequestMessage(fileName, position, data);
      m_swiftClient.Request(request);
    }
  }
}
