/*
 * Extension helpers for sequences: ForEach runs an action on each item in order, and Map builds on
 * it to copy the items, each mapped, into a new ObservableCollection in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Iridescent.Utils
{
    public static class CollectionUtilities
    {
        // Calls the action on each item
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        // Maps each item into an ObservableCollection
        public static ObservableCollection<TResult> Map<T, TResult>(this IEnumerable<T> items, Func<T, TResult> map)
        {
            var result = new ObservableCollection<TResult>();
            items.ForEach(item => result.Add(map(item)));
            return result;
        }
    }
}
