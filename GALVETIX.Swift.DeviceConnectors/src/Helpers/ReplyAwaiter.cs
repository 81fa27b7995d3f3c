using System;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
  public class ReplyAwaiter<T> : IDisposable where T : class
  {
    private readonly string m_name;
    private volatile bool m_disposedValue;
    /// <summary>
    /// Auto-reset, so one successful WaitOne consumes the signal.
    /// </summary>
    private readonly AutoResetEvent m_waitEvent = new AutoResetEvent(false);
    private readonly object m_lock = new object();
    private T m_reply;

    public ReplyAwaiter(string name)
    {
      m_name = name;
    }

    public T Reply
    {
      get
      {
        return m_reply;
      }
      set
      {
        m_reply = value;
        // The reply is stored even after disposal, but no signal is sent because the handle is
        // closed.
        lock (m_lock) if (!m_disposedValue) m_waitEvent.Set();
      }
    }

    public T WaitOne(int timeOut)
    {
      if (m_disposedValue) return null;
      // Null means timeout or disposal. A null reply set by a caller cannot be told apart from a
      // timeout.
      return m_waitEvent.WaitOne(timeOut) ? m_reply : null;
    }

    public override string ToString()
    {
      return $"Wait handle {m_name}, disposed={m_disposedValue}";
    }

    // This code added to correctly implement the disposable pattern.
    protected virtual void Dispose(bool disposing)
    {
      lock (m_lock) if (!m_disposedValue)
      {
        if (disposing)
        {
          if (!m_waitEvent.SafeWaitHandle.IsClosed && !m_waitEvent.SafeWaitHandle.IsInvalid)
          {
            // Set before Close so a thread blocked in WaitOne wakes at once instead of waiting out
            // its full timeout.
            m_waitEvent.Set();
            m_waitEvent.Close();
          }
          m_reply = null;
        }
        m_disposedValue = true;
      }
    }

    // This code added to correctly implement the disposable pattern.
    public void Dispose()
    {
      // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
      Dispose(true);
    }
  }
}
