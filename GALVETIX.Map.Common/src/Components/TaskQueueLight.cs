/*
 * Runs queued items one at a time, in FIFO order, on a single background worker thread. Enqueue
 * adds an item under the lock and starts the worker if none is running. The worker dequeues under
 * the same lock and calls the overridable Execute outside it. After an idle period the worker
 * exits, and the next Enqueue creates a new one; Stop or Dispose end processing for good.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALVETIX.Map.Common.Components
{
    public class TaskQueueLight<T> : IDisposable
    {
        #region ** fields

        private string m_name;
        private Locker m_locker;
        private Thread m_thread;
        /// <summary>
        /// Copy of the queue length, so GetQueueCount can read it without taking the lock.
        /// </summary>
        private volatile int m_queueCount;
        private Queue<T> m_queue = new Queue<T>();
        private volatile bool m_active = true;

        /// <summary>
        /// Time the last item finished executing, or the construction time if none has; the idle
        /// timeout counts from here.
        /// </summary>
        private DateTime m_time = DateTime.Now;

        #endregion

        #region ** ctor

        public TaskQueueLight(string name)
        {
            this.m_name = name;
            this.m_locker = new Locker(m_name);
            this.ThreadIdleTimeoutSec = 30;
        }

        #endregion

        #region ** methods

        public int ThreadIdleTimeoutSec { get; set; }

        private void start()
        {
            if (m_thread != null) return;

            this.m_thread = new Thread(loop);
            this.m_thread.IsBackground = true;
            this.m_thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.m_thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            this.m_thread.Name = this.m_name;
            this.m_thread.Start();
        }

        public int GetQueueCount()
        {
            return this.m_queueCount;
        }

        public bool Enqueue(T item)
        {
            if (!m_active) return false;

            using (Locker.Latch latch = m_locker.Lock())
            {
                m_queue.Enqueue(item);
                m_queueCount = m_queue.Count;
                // Called under the lock, so the worker's idle check and its clearing of m_thread
                // cannot interleave with a restart.
                start();
            }
            Thread.Sleep(0);

            return true;
        }

        private void loop()
        {
            while (m_active)
            {
                try
                {
                    Thread.Sleep(1);
                    T item = default(T);
                    using (Locker.Latch latch = m_locker.Lock())
                    {
                        m_queueCount = m_queue.Count;
                        if (m_queueCount == 0)
                        {
                            // With the default of 30, an empty queue whose last item finished 30
                            // or more seconds ago makes the worker clear m_thread and exit. Until
                            // then it polls about every millisecond.
                            if ((DateTime.Now - m_time).TotalSeconds >= ThreadIdleTimeoutSec)
                            {
                                m_thread = null;
                                break;
                            }
                            continue;
                        }
                        item = m_queue.Dequeue();
                    }
                    // Runs outside the lock so producers can keep enqueuing during slow work; any
                    // exception is reported and the loop goes on.
                    this.Execute(item);
                    m_time = DateTime.Now;
                }
                catch (Exception ex)
                {
                    MapExceptionManager.OnExceptionOccur(this, ex);
                }
            }
        }

        /// <summary>
        /// Does nothing here; subclasses override it to handle each dequeued item on the worker
        /// thread.
        /// </summary>
        public virtual void Execute(T item)
        {

        }

        public void Clear()
        {
            using (Locker.Latch latch = m_locker.Lock())
            {
                m_queue.Clear();
                m_queueCount = 0;
            }
        }

        public void Stop()
        {
            m_active = false;
            Thread.Sleep(10);

            using (Locker.Latch latch = m_locker.Lock())
            {
                m_queue.Clear();
                m_queueCount = 0;
                stop();
            }
        }

        private void stop()
        {
            // Checks up to five times, one second apart, and aborts the worker if it is still
            // Running after that.
            for (int i = 0; i < 5; i++)
            {
                if (m_thread == null || !m_thread.IsAlive || m_thread.ThreadState != ThreadState.Running)
                    return;

                Thread.Sleep(1000);
            }
            m_thread.Abort();  //最终把线程终止
        }

        public void Dispose()
        {
            Stop();
        }

        #endregion
    }
}
