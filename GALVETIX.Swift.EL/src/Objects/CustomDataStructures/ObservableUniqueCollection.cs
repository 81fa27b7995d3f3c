using System;
using System.Collections.ObjectModel;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures
{
    /// <summary>
    /// An observable collection that holds each item once.
    /// </summary>
    public class ObservableUniqueCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Add and Insert both land here. An item already present, by Equals, throws before the
        /// list changes or raises any event.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            if (Contains(item))
                throw new InvalidOperationException("The item is already in the collection.");
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            // Setting an item again at its own index is allowed.
            var at = IndexOf(item);
            if (at >= 0 && at != index)
                throw new InvalidOperationException("The item is already in the collection.");
            base.SetItem(index, item);
        }
    }
}
