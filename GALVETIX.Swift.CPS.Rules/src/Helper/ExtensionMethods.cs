/*
 * Extends ObservableCollection with removal of every item that matches a predicate, returning how
 * many were removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALVETIX.Swift.CPS.Rules.Helper
{
    public static class ExtensionMethods
    {
        public static int Remove<T>(
        this ObservableCollection<T> coll, Func<T, bool> condition)
        {
            // The matches are copied to a list first because removing items while enumerating the
            // collection itself would throw.
            var itemsToRemove = coll.Where(condition).ToList();

            foreach (var itemToRemove in itemsToRemove)
            {
                coll.Remove(itemToRemove);
            }

            return itemsToRemove.Count;
        }
    }
}
