/*
 * Contract for a collection that reports its changes through INotifyCollectionChanged and can also
 * be looked up by name and validated as a whole, returning validation info objects.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures
{
    public interface ISwiftElObservableCollection<T>
        : ICollection<T>, IEnumerable<T>, INotifyCollectionChanged
    {
        T this[int index] { get; set; }

        int IndexOf(T value);

        ValidationInfo Contains(string name);

        ValidationObjectInfo Validate();
    }
}
