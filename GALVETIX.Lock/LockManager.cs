using System;
using System.Threading;

namespace GALVETIX.Lock
{
    /// <summary>
    /// Thread locks taken in a using block: Lock enters the object's monitor and disposing the
    /// result leaves it.
    /// </summary>
    public static class LockManager
    {
        public static IDisposable Lock(object locker)
        {
            return new Latch(locker);
        }

        private sealed class Latch : IDisposable
        {
            private object m_locker;

            public Latch(object locker)
            {
                if (locker == null)
                {
                    throw new ArgumentNullException(nameof(locker));
                }
                Monitor.Enter(locker);
                m_locker = locker;
            }

            public void Dispose()
            {
                object locker = Interlocked.Exchange(ref m_locker, null);
                if (locker != null)
                {
                    Monitor.Exit(locker);
                }
            }
        }
    }
}
