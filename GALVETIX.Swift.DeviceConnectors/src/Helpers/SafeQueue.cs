/*
 * Thread-safe queue of reference items for consumers that wait. A manual-reset event stays
 * signalled while items are queued, so Dequeue blocks on it and then takes an item under the lock,
 * returning null rather than throwing when nothing is there.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
    public class SafeQueue<T> : IDisposable where T : class
    {
        public string Name { get; private set; }

        private readonly Object m_locker = new Object();

        private readonly Queue<T> m_innnerQueue = new Queue<T>();

        private EventWaitHandle m_continueHanlerThread;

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

        public SafeQueue(string name)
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
            m_continueHanlerThread.WaitOne();

            return M_Dequeue();
        }

        public T Dequeue(int timeOut)
        {
            // A timeout yields null, the same value M_Dequeue gives when woken with an empty
            // queue.
            if (m_continueHanlerThread.WaitOne(timeOut) == false)
            {
                return null;
            }

            return M_Dequeue();
        }

        private T M_Dequeue()
        {
            T result = null;

            lock (m_locker)
            {
                // The wait and the lock are separate, so another consumer, Clear or Dispose can
                // empty the queue in between; this check turns that into a null result.
                if (m_innnerQueue.Count != 0)
                {
                    result = m_innnerQueue.Dequeue();
                }

                if (m_innnerQueue.Count == 0)
                {
                    // Resetting when the last item leaves makes the next Dequeue block again.
                    m_continueHanlerThread.Reset();
                }
               
            }

            return result;
        }

        public void Clear()
        {
            lock (m_locker)
            {
                m_innnerQueue.Clear();

            }
        }

        public void Dispose()
        {
            lock (m_locker)
            {
                m_innnerQueue.Clear();
            }
            // Setting the event after clearing wakes every blocked Dequeue, and each returns null.
            m_continueHanlerThread.Set();

        }
    }
}
