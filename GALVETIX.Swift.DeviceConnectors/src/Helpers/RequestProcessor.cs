/*
 * Pairs requests with replies by key. A caller registers the key with StartWait, then blocks in
 * WaitOne while another thread delivers the reply through SetWait, which wakes that key's
 * ReplyAwaiter. StartWait must come before SetWait, because a reply for an unregistered key is
 * dropped and SetWait returns false. Dispose disposes every awaiter, which sets its event and
 * releases any thread still waiting.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
  /// <summary>
  /// Request processor generic.
  /// </summary>
  /// <typeparam name="TK">Key</typeparam>
  /// <typeparam name="TM">Reply</typeparam>
  public class RequestProcessor<TK, TM> : IDisposable where TM : class
  {
    private readonly Dictionary<TK, ReplyAwaiter<TM>> m_requests = new Dictionary<TK, ReplyAwaiter<TM>>();

    public RequestProcessor(string name)
    {
      Name = name;
    }

    public string Name { get; }

    public bool StartWait(TK waitId)
    {
      if (m_disposedValue > 0) throw new ObjectDisposedException(Name, @"Wait object disposed");
      lock (m_requests)
      {
        if (!m_requests.ContainsKey(waitId))
        {
          m_requests.Add(waitId, new ReplyAwaiter<TM>(Name));
          return true;
        }
        return false;
      }
    }

    public TM WaitOne(TK waitId, int timeOut)
    {
      if (m_disposedValue != 0) return null;
      ReplyAwaiter<TM> awaiter = null;
      // Only the lookup is locked; the wait happens outside the lock so that SetWait can take it
      // in the meantime.
      lock (m_requests) if (m_requests.ContainsKey(waitId)) awaiter = m_requests[waitId];
      if (awaiter != null)
      {
        var result = awaiter.WaitOne(timeOut);
        // A timed-out wait leaves the entry registered, so the caller has to call StopWait, or a
        // later SetWait may still fill it.
        if (result != null) StopWait(waitId);
        return result;
      }
      return null;
    }

    public bool SetWait(TK waitId, TM expected)
    {
      lock (m_requests)
      {
        // Only the first reply for each key is accepted; a second reply returns false.
        if (m_requests.ContainsKey(waitId)) if (m_requests[waitId].Reply == null)
          {
            m_requests[waitId].Reply = expected;
            return true;
          }
      }
      return false;
    }

    public void StopWait(TK waitId)
    {
      lock (m_requests)
      {
        if (m_requests.ContainsKey(waitId))
        {
          m_requests[waitId].Dispose();
          m_requests.Remove(waitId);
        }
      }
    }

    public override string ToString()
    {
      return Name + @" (" + m_requests.Count + @")";
    }

    private int m_disposedValue; // To detect redundant calls

    // This code added to correctly implement the disposable pattern.
    protected virtual void Dispose(bool disposing)
    {
      // Exchange ensures that only the first Dispose call does the cleanup.
      if (Interlocked.Exchange(ref m_disposedValue, 1) != 1)
      {
        if (disposing)
        {
          lock (m_requests)
          {
            foreach (var item in m_requests.Values) item.Dispose();
            m_requests.Clear();
          }
        }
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
