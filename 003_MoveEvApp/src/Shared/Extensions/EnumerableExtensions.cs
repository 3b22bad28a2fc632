/*
 * Lazy LINQ helpers for filtering out nulls, generating items from an index, sorting by the
 * default comparer and splitting into chunks.
 */
namespace Move.EvApp.Shared.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableExtensions
    {
        public static IEnumerable<T> NotNull<T>(this IEnumerable<T> items)
        {
            return items.Where(item => item != null);
        }

        /// <summary>
        /// Deferred: getSelector runs only during enumeration, and it runs again on each new
        /// enumeration. A count of zero or less yields nothing.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this int loopCount, System.Func<int, T> getSelector)
        {
            for (int i = 0; i < loopCount; i++)
            {
                yield return getSelector(i);
            }
        }

        public static IEnumerable<T> Ordered<T>(this IEnumerable<T> items)
        {
            return items.OrderBy(item => item);
        }

        public static IEnumerable<T[]> ChunkBy<T>(this IEnumerable<T> source, int chunkSize)
        {
            // Example: five items with chunkSize 2 give [a,b], [c,d], [e]. A chunkSize of 0 throws
            // DivideByZeroException once enumerated.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToArray());
        }
    }
}
