/*
 * A read-only, seekable Stream over one device file. It fetches the file in message-size blocks
 * through SwiftFtpCommands.ReadBlock and keeps only the most recent block in memory. The
 * constructor looks up the file's entry with FtpGetFileInfo, and Length repeats that lookup on
 * each call. Seek moves a logical position. Read and ReadByte serve bytes at that position from
 * the cached block, and they fetch a new block starting at the position whenever the cached one
 * does not cover it. Disposing only sets a flag; after that, any block fetch or file lookup throws
 * ObjectDisposedException.
 */
using System;
using System.IO;

using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Ftp
{
  public class FtpFileStream : Stream
  {
    private readonly SwiftFtpCommands m_client;
    private readonly string m_filePath;
    private SwiftFileInfo m_file;
    private bool m_disposed;
    /// <summary>
    /// Taken once from the client at construction; every block request asks for this many bytes.
    /// </summary>
    private readonly int m_msgSize;
    /// <summary>
    /// The single cached block; null means nothing is cached, and both Flush and Seek can drop it.
    /// </summary>
    private DataBlock m_buffer;
    /// <summary>
    /// Logical read offset within the file, advanced by reads and set by Seek or Flush.
    /// </summary>
    private long m_position;

    public FtpFileStream(SwiftFtpCommands client, string filePath)
    {
      m_client = client;
      m_filePath = filePath;
      m_msgSize = m_client.MessageSize;
      update_file_info();
    }

    public override bool CanRead { get { return m_disposed == false && m_client.IsOpen; } }

    public override bool CanSeek { get { return m_disposed == false && m_client.IsOpen; } }

    public override bool CanWrite { get { return m_disposed == false && m_client.IsOpen; } }

    public override long Length
    {
      get
      {
        // The listing is queried again on every call, so Seek's End case uses whatever size was
        // fetched last.
        update_file_info();
        return m_file.Size;
      }
    }

    public override long Position { get { return m_position; } set { throw new NotSupportedException(); } }

    public override void Flush()
    {
      // The position goes back to 0 and the cached block is discarded, so the next read fetches
      // from the start of the file.
      m_position = 0;
      m_buffer = null;
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
      if (CanSeek == false)
        throw new SwiftDeviceIoException("Seek not supported");
      switch (origin)
      {
        case SeekOrigin.Begin:
          m_position = offset;
          break;
        case SeekOrigin.Current:
          m_position += offset;
          break;
        case SeekOrigin.End:
          m_position = m_file.Size + offset;
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(origin), origin, null);
      }
      // A position outside the file only logs a trace warning; the value is kept as it is.
      if (m_position > m_file.Size || m_position < 0)
        System.Diagnostics.Trace.TraceWarning(string.Format("Stream '{0}' position is out of range (size:{1}, pos:{2})", m_file.Name, m_file.Size, m_position));

      // With a count of 0, the block is kept only if the position lies in [block start, block
      // start + length).
      if (m_buffer != null && !m_buffer.InRange(m_position, 0))
        m_buffer = null;

      return m_position;
    }

    public override void SetLength(long value)
    {
      throw new NotSupportedException();
    }

    public override int ReadByte()
    {
      if (m_buffer == null)
        read_block();
      // Example: with a 512-byte block at 0 and position 512, InRange(512, 1) is false, so the
      // block at 512 is fetched.
      if (m_buffer.InRange(m_position, 1) == false)
        read_block();
      byte result = m_buffer.Data[m_position - m_buffer.Position];
      m_position += 1;
      return result;
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
      return Read(buffer, offset, count, null);
    }
    public int Read([NotNull] byte[] buffer, int offset, int count, SwiftProgress progress)
    {
      int start = offset;
      while (count > 0)
      {
        if (progress != null)
        {
          if (progress.Token.IsCancellationRequested)
            break;
        }
        // InRange is true whenever the position falls inside the block, even if position+count
        // runs past its end. Example: block 0..511, position 500, count 100 copies 12 bytes, then
        // fetches the block at 512 and copies the remaining 88.
        if (m_buffer == null || m_buffer.InRange(m_position, count) == false)
          read_block();
        int bufOffset = (int)(m_position - m_buffer.Position);
        int size = (count > m_buffer.Data.Length - bufOffset) ? (m_buffer.Data.Length - bufOffset) : count;
        Buffer.BlockCopy(m_buffer.Data, bufOffset, buffer, offset, size);
        offset += size;
        count -= size;
        m_position += size;
      }
      // The result is the number of bytes copied; after a cancellation request it can be less than
      // count.
      return offset - start;
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
      if (m_disposed)
        throw new ObjectDisposedException(ToString());
      throw new NotSupportedException();
    }

    protected override void Dispose(bool disposing)
    {
      m_disposed = true;
      base.Dispose(disposing);
    }

    public override string ToString()
    {
      return string.Format("FileStream {0} -> {1}", m_client, m_file.Name);
    }
    private void read_block()
    {
      if (m_disposed)
        throw new ObjectDisposedException(ToString());

      byte[] buffer = m_client.ReadBlock(m_filePath, (uint)m_position, (uint)m_msgSize);
      // Every block must be exactly the message size, except a non-empty last block that ends at
      // the end of the file. Any other shorter reply raises SwiftDeviceIoException.
      if (buffer.Length != m_msgSize && (buffer.Length == 0 || m_position + buffer.Length != m_file.Size))
        throw new SwiftDeviceIoException(this);

      m_buffer = new DataBlock((int)m_position, buffer);
    }
    private void update_file_info()
    {
      if (m_disposed)
        throw new ObjectDisposedException(ToString());

      m_file = m_client.FtpGetFileInfo(Path.Combine(m_filePath));
      if (m_file == null)
        throw new SwiftFtpDeviceFileNotFoundException(this, m_filePath);
    }
    /// <summary>
    /// Holds its own copy of one reply's bytes together with the file offset they start at.
    /// </summary>
    private class DataBlock
    {
      public DataBlock(int position, byte[] data)
      {
        Position = position;
        Data = new byte[data.Length];
        Buffer.BlockCopy(data, 0, Data, 0, data.Length);
      }

      internal int Position { get; }

      internal byte[] Data { get; }

      /// <summary>
      /// True when the position lies inside the block; count only widens the lower bound, position
      /// + count &lt; start.
      /// </summary>
      internal bool InRange(long position, int count)
      {
        if (position + count < Position)
          return false;
        if (position >= Position + Data.Length)
          return false;
        return true;
      }

      public override string ToString()
      {
        return string.Format("{0:x8} {1} bytes", Position, Data.Length);
      }
    }
  }
}
