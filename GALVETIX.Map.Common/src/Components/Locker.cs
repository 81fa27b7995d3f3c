using System;
using System.Threading;

namespace GALVETIX.Map.Common.Components
{
    /// <summary>
    /// A re-entrant lock taken with <c>using (locker.Lock()) { ... }</c>: the returned
    /// <see cref="Latch"/> releases it when disposed. The same thread may take it again while it
    /// holds it.
    /// </summary>
    public class Locker
    {
        private readonly object m_sync = new object();
        private readonly string m_name;
        private int m_holdCount;

        public Locker(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// True while some thread holds the lock.
        /// </summary>
        public bool IsLocked
        {
            get { return Volatile.Read(ref m_holdCount) > 0; }
        }

        /// <summary>
        /// Waits for the lock.
        /// </summary>
        public Latch Lock()
        {
            Monitor.Enter(m_sync);
            Interlocked.Increment(ref m_holdCount);
            return new Latch(this, true);
        }

        /// <summary>
        /// Takes the lock only if it is free now (or already held by this thread); otherwise
        /// returns a latch whose IsLocked is false.
        /// </summary>
        public Latch TryLock()
        {
            if (!Monitor.TryEnter(m_sync))
            {
                return new Latch(this, false);
            }
            Interlocked.Increment(ref m_holdCount);
            return new Latch(this, true);
        }

        public override string ToString()
        {
            return m_name;
        }

        private void release()
        {
            Interlocked.Decrement(ref m_holdCount);
            Monitor.Exit(m_sync);
        }

        /// <summary>
        /// One hold of a <see cref="Locker"/>; Dispose releases it once.
        /// </summary>
        public sealed class Latch : IDisposable
        {
            private Locker m_owner;

            internal Latch(Locker owner, bool isLocked)
            {
                m_owner = isLocked ? owner : null;
            }

            public bool IsLocked
            {
                get { return m_owner != null; }
            }

            public void Dispose()
            {
                Locker owner = Interlocked.Exchange(ref m_owner, null);
                if (owner != null)
                {
                    owner.release();
                }
            }
        }
    }
}
