/*
 * Keeps an observable collection that WPF bindings can read from other threads, with an optional
 * predicate that rejects items. Both constructors register a private lock with BindingOperations,
 * and change notifications are raised while holding that lock. Inserts and replacements whose item
 * fails the predicate are dropped with no error and no event.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Helpers
{
    public class SafeObservableCollection<T> : ObservableCollection<T>
    {
        #region Constructors

        public SafeObservableCollection()
        {
            m_predicate = null;
            BindingOperations.EnableCollectionSynchronization(this, m_syncLock);
        }

        public SafeObservableCollection(Predicate<T> predicate)
        {
            // A null predicate makes every item acceptable, as with the parameterless constructor.
            m_predicate = predicate;
            BindingOperations.EnableCollectionSynchronization(this, m_syncLock);
        }
        #endregion

        #region Public Properties

        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion

        #region Protected Methods

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
            {
                lock (m_syncLock)
                {
                    // Handlers run inside the lock given to BindingOperations, so binding reads on
                    // other threads wait until they return.
                    CollectionChanged(this, e);
                }
            }
        }

        protected override void InsertItem(int index, T item)
        {
            // A rejected item leaves Count unchanged.
            if (m_predicate != null && !m_predicate(item))
                return;

            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            // A rejected replacement keeps the old item at index.
            if (m_predicate != null && !m_predicate(item))
                return;

            base.SetItem(index, item);
        }

        #endregion

        #region Fields

        private readonly System.Predicate<T> m_predicate;
        /// <summary>
        /// Field initializers run before constructor bodies, so this lock already exists when the
        /// constructors register it.
        /// </summary>
        private readonly object m_syncLock = new object();

        #endregion

    }
}
