/*
 * Adds or removes the items of a sequence one at a time, in order, through ICollection.Add and
 * Remove.
 */
namespace Move.EvApp.Shared.Extensions
{
    using System.Collections.Generic;

    public static class CollectionExtensions
    {
        public static void RemoveRange<T>(this ICollection<T> collection, IEnumerable<T> itemsToRemove)
        {
            foreach (T item in itemsToRemove)
            {
                // The bool returned by Remove is ignored, so items not in the collection are
                // skipped without error.
                collection.Remove(item);
            }
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> itemsToAdd)
        {
            foreach (T item in itemsToAdd)
            {
                collection.Add(item);
            }
        }
    }
}
