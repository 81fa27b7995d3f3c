/*
 * Blocking queue in which a manual-reset event, set by Enqueue, lets consumers wait for items. A
 * wait that wakes with nothing to take goes back to waiting. After Dispose, a call that finds the
 * queue empty throws instead of waiting.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
    public class SyncedQueue<T> : IDisposable
    {
        public string Name { get; private set; }

        private readonly Object m_locker = new Object();

        private readonly Queue<T> m_innnerQueue = new Queue<T>();

        private EventWaitHandle m_continueHanlerThread;

        private bool m_disposed;

        public int Count
        {
            get
            {
                lock (m_locker)
                {
                    return m_innnerQueue.Count;
                }
            }
        }

        public SyncedQueue(string name)
        {
            Name = name;
            m_continueHanlerThread = new ManualResetEvent(false);
        }

        public void Enqueue(T msg)
        {
            lock (m_locker)
            {
                m_innnerQueue.Enqueue(msg);
                m_continueHanlerThread.Set();
            }
        }

        public T Dequeue()
        {
            while (true)
            {
                m_continueHanlerThread.WaitOne();

                lock (m_locker)
                {
                    // Another consumer may have taken the item between the wake-up and the lock;
                    // then the event is reset and the wait repeats, unless disposed, in which case
                    // Queue.Dequeue throws InvalidOperationException.
                    if (m_innnerQueue.Count == 0 && !m_disposed)
                    {
                        m_continueHanlerThread.Reset();
                        continue;
                    }
                    // Resetting before taking the last item makes the next caller block until
                    // Enqueue sets the event again.
                    if (m_innnerQueue.Count == 1)
                    {
                        m_continueHanlerThread.Reset();
                    }
                    return m_innnerQueue.Dequeue();
                }
            }
        }

        public T Dequeue(int timeOut)
        {
            // Expiry raises TimeoutException rather than returning a default value.
            if (m_continueHanlerThread.WaitOne(timeOut) == false)
            {
                throw new TimeoutException();
            }

            lock (m_locker)
            {
                // This overload has no empty check, so waking to an empty queue, such as after
                // Dispose, makes Queue.Dequeue throw InvalidOperationException.
                if (m_innnerQueue.Count == 1)
                {
                    m_continueHanlerThread.Reset();
                }
                return m_innnerQueue.Dequeue();
            }
        }

        public void Clear()
        {
            lock (m_locker)
            {
                m_innnerQueue.Clear();
                m_continueHanlerThread.Reset();
            }
        }

        public void Dispose()
        {
            lock (m_locker)
            {
                m_disposed = true;
                m_innnerQueue.Clear();
            }
            // The event is set outside the lock so every waiting Dequeue wakes, sees the disposed
            // flag and an empty queue, and throws.
            m_continueHanlerThread.Set();

        }
    }
}
