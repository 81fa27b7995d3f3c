/*
 * Turns a blocking byte queue into a Stream, so one thread can write bytes while another reads
 * them in order. Writes enqueue each byte and reads dequeue one byte at a time, waiting while the
 * queue is empty. Close and Dispose mark the stream finished and release the queue, which wakes
 * waiting readers.
 */
using System;
using System.IO;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
    public class AsyncStream : Stream
    {
        /// <summary>
        /// Holds every written but unread byte; its Dequeue blocks until a byte arrives or the
        /// queue is disposed.
        /// </summary>
        private readonly SyncedQueue<byte> m_pendingSegments = new SyncedQueue<byte>("AsyncStream.SyncedQueue");

        private volatile bool m_disposed;
        private int m_readTimeout = -1;

        public override bool CanRead
        {
            get { return !m_disposed; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return !m_disposed; }
        }

        public override long Length
        {
            // Counts only bytes still waiting to be read, so it falls as reads consume data.
            get { return m_pendingSegments.Count; }
        }

        public override long Position
        {
            get; set;
        }

        public override int ReadTimeout
        {
            get
            {
                return m_readTimeout;
            }

            set
            {
                m_readTimeout = value;
            }
        }

        public override int ReadByte()
        {
            return Dequeue();
        }

        /// <summary>
        /// Blocks until all count bytes have arrived instead of returning what is available, so the
        /// result equals count unless a Dequeue throws.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int i = 0;
            for (; i < count; i++)
            {
                buffer[offset + i] = Dequeue();
            }
          
            return i;
        }

        public override void WriteByte(byte value)
        {
            m_pendingSegments.Enqueue(value);
        }

        /// <summary>
        /// Bytes are enqueued one by one, each under the queue lock, so a reader may start
        /// consuming before the whole buffer is in.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                m_pendingSegments.Enqueue(buffer[offset + i]);
            }
        }

        public override void Flush()
        {

        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Close marks the stream as disposed. Bytes still queued stay readable; the stream is
        /// released, which wakes blocked readers, once none are left.
        /// </summary>
        public override void Close()
        {
            m_disposed = true;
            if (m_pendingSegments.Count == 0)
                base.Close();
        }

        private byte Dequeue()
        {
            // Once closed and read to the end, the queue is released, so a read past the end
            // throws instead of blocking.
            if (m_disposed && m_pendingSegments.Count == 0)
                m_pendingSegments.Dispose();
            return m_pendingSegments.Dequeue();
        }

        protected override void Dispose(bool disposing)
        {
            m_disposed = true;
            base.Dispose(disposing);
            // Disposing the queue drops any unread bytes and wakes blocked readers, whose Dequeue
            // then finds nothing to take.
            m_pendingSegments.Dispose();
        }
    }
}
