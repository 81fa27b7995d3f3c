using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    /// <summary>
    /// Ordering of the connection manager's lists.
    /// </summary>
    public static class CollectionSortExtensions
    {
        /// <summary>
        /// A new collection of the items ordered by the key, ascending or descending; equal keys
        /// keep their order.
        /// </summary>
        public static ObservableCollection<T> Sort<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector, SortType sortType)
        {
            var ordered = sortType == SortType.Descendeing
                ? collection.OrderByDescending(keySelector)
                : collection.OrderBy(keySelector);
            return new ObservableCollection<T>(ordered);
        }
    }
}
