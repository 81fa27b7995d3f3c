/*
 * Runs a FIFO queue with a single consumer. Callers on any thread Enqueue items, and a background
 * thread started in the constructor takes them one at a time and passes each to the processor
 * delegate in arrival order. A ManualResetEvent stays set while items are pending. Dispose stops
 * the loop by clearing the queue and setting the event, so the woken thread finds nothing left and
 * exits.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
  /// <summary>
  /// The thread safe queue.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class AsyncQueue<T> : IDisposable where T : class
  {
    public string Name { get; }

    public int Count => m_innerList.Count;

    private volatile bool m_work = true;
    private readonly Action<T> m_dataProcessor;
    private readonly Queue<T> m_innerList = new Queue<T>();
    private readonly ManualResetEvent m_waitMessaheEvent = new ManualResetEvent(false);

    public AsyncQueue(string name, Action<T> processor)
    {
      if (processor == null) throw new ArgumentNullException(nameof(processor));
      Name = name;
      m_dataProcessor += processor;
      var thread = new Thread(_inner_thread) { Name = Name + @" AsyncQueueThread", IsBackground = true };
      thread.Start();
    }

    public void Enqueue(T data)
    {
      lock (m_innerList)
      {
        m_innerList.Enqueue(data);
        m_waitMessaheEvent.Set();
      }
    }

    private void _inner_thread()
    {
      while (m_work)
      {
        m_waitMessaheEvent.WaitOne();
        T payload;
        lock (m_innerList)
        {
          // After a wake-up, the queue can be empty only once Dispose has cleared it, so the loop
          // ends here.
          if (m_innerList.Count == 0) break;
          payload = m_innerList.Dequeue();
          if (m_work && m_innerList.Count == 0) m_waitMessaheEvent.Reset();
        }
        // Runs outside the lock so that producers are not blocked while an item is being
        // processed.
        m_dataProcessor.Invoke(payload);
      }
    }

    public void Dispose()
    {
      Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        m_work = false;
        lock (m_innerList) m_innerList.Clear();
        m_waitMessaheEvent.Set();
      }
    }

    public override string ToString()
    {
      return GetType().Name + @" " + Name + @" Length: " + m_innerList.Count;
    }
  }
}
