// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): a collection
// that attaches its items to the element it belongs to, also those added after it was attached.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace System.Windows.Interactivity
{
    public abstract class AttachableCollection<T> : FreezableCollection<T>
        where T : DependencyObject, IAttachedObject
    {
        private readonly List<T> _attached = new List<T>();

        internal AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private DependencyObject _associatedObject;

        internal void Attach(DependencyObject dependencyObject)
        {
            _associatedObject = dependencyObject;
            Synchronize();
        }

        internal void Detach()
        {
            _associatedObject = null;
            Synchronize();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Synchronize();
        }

        /// <summary>
        /// Detaches the items that left the collection (all of them once it is detached itself) and
        /// attaches the ones that came in.
        /// </summary>
        private void Synchronize()
        {
            foreach (var item in _attached.Where(i => _associatedObject == null || !Contains(i)).ToList())
            {
                item.Detach();
                _attached.Remove(item);
            }
            if (_associatedObject == null)
                return;
            foreach (var item in this.Where(i => !_attached.Contains(i)).ToList())
            {
                item.Attach(_associatedObject);
                _attached.Add(item);
            }
        }
    }
}
