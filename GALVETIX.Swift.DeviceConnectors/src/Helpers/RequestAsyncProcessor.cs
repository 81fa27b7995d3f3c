using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
  /// <summary>
  /// Obsolete version of the request processor.
  /// </summary>
  /// <typeparam name="TO">Object</typeparam>
  /// <typeparam name="TM">Response object</typeparam>
  class RequestAsyncProcessor<TO, TM> : IDisposable where TO : AsyncState<TM>
  {
    private readonly Dictionary<Guid, TO> m_requests = new Dictionary<Guid, TO>();

    internal RequestAsyncProcessor(string name)
    {
      Name = name;
    }

    public string Name { get; }

    /// <summary>
    /// Returns false and keeps the existing entry when the id is already registered. Throws once
    /// disposed.
    /// </summary>
    public bool StartWait(Guid waitId, TO waitObject)
    {
      if (m_disposedValue > 0) throw new ObjectDisposedException(Name, @"Wait object disposed");
      lock (m_requests)
      {
        if (!m_requests.ContainsKey(waitId))
        {
          m_requests.Add(waitId, waitObject);
          return true;
        }
      }
      return false;
    }

    public bool SetWait(Guid waitId, TM expected)
    {
      TO asyncState;
      // The lookup and the reply are set under the lock. The callback runs outside the lock, so a callback may
      // call back into this processor without deadlocking.
      // Only the first reply is accepted; later ones for the same id return false and do not run
      // the callback.
      lock (m_requests)
      {
        if (!m_requests.TryGetValue(waitId, out asyncState) || asyncState.Reply != null) return false;
        asyncState.Reply = expected;
      }
      asyncState.Callback.Invoke(asyncState);
      return true;
    }

    public void StopWait(Guid waitId)
    {
      lock (m_requests) m_requests.Remove(waitId);
    }

    public override string ToString()
    {
      return $"{Name} ({m_requests.Count})";
    }

    private int m_disposedValue = 0; // To detect redundant calls

    // This code added to correctly implement the disposable pattern.
    protected virtual void Dispose(bool disposing)
    {
      // Exchange makes the cleanup run once, even when Dispose is called from several threads.
      if (Interlocked.Exchange(ref m_disposedValue, 1) != 1)
      {
        if (disposing)
        {
          lock (m_requests)
          {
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

    public void PurgeRequests()
    {
      int count;
      // Timed-out entries are handled one at a time, recounting under the lock each time, so
      // callbacks always run outside the lock.
      lock (m_requests) count = m_requests.Count(r => r.Value.IsTimeout);
      while (count > 0)
      {
        TO next;
        bool expired = false;
        lock (m_requests)
        {
          next = m_requests.FirstOrDefault(r => r.Value.IsTimeout).Value;
          if (next != null)
          {
            // RequestId must equal the key given to StartWait. The entry is removed before the
            // callback runs, so a late reply finds nothing.
            StopWait(next.RequestId);
            expired = next.Reply == null;
          }
        }
        if (expired)
        {
          next.Callback.Invoke(next);
        }
        lock (m_requests) count = m_requests.Count(r => r.Value.IsTimeout);
      }
    }
  }
}
