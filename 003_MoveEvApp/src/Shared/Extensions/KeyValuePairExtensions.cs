/*
 * LINQ-style helpers for building and taking apart KeyValuePair sequences. SelectPair projects
 * each element with a key selector and a value selector, one overload with the element index and
 * one without. Each ToPairArray overload narrows to SelectPair and materializes the result. The
 * Keys, Values and ToDictionary overloads read pairs back out.
 */
namespace Move.EvApp.Shared.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    public static class KeyValuePairExtensions
    {
        public static IEnumerable<TKey> Keys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            return items.Select(i => i.Key);
        }

        public static IEnumerable<TValue> Values<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            return items.Select(i => i.Value);
        }

        public static IEnumerable<KeyValuePair<TKey, TValue>> SelectPair<TElt, TKey, TValue>(this IEnumerable<TElt> items, System.Func<TElt, TKey> keySelector, System.Func<TElt, TValue> valueSelector)
        {
            // Deferred: both selectors run once per element on each enumeration.
            return items.Select(e => new KeyValuePair<TKey, TValue>(keySelector(e), valueSelector(e)));
        }

        public static IEnumerable<KeyValuePair<TKey, TValue>> SelectPair<TElt, TKey, TValue>(this IEnumerable<TElt> items, System.Func<TElt, int, TKey> keySelector, System.Func<TElt, int, TValue> valueSelector)
        {
            return items.Select((e, i) => new KeyValuePair<TKey, TValue>(keySelector(e, i), valueSelector(e, i)));
        }

        public static KeyValuePair<TKey, TValue>[] ToPairArray<TKey, TValue>(this IEnumerable<TKey> items, System.Func<TKey, TValue> valueSelector)
        {
            // The element itself becomes the key.
            return items.ToPairArray(e => e, valueSelector);
        }

        public static KeyValuePair<TKey, TValue>[] ToPairArray<TKey, TValue>(this IEnumerable<TKey> items, System.Func<TKey, int, TValue> valueSelector)
        {
            // The index is ignored for the key and passed only to valueSelector.
            return items.ToPairArray((e, i) => e, valueSelector);
        }

        public static KeyValuePair<TKey, TValue>[] ToPairArray<TElt, TKey, TValue>(this IEnumerable<TElt> items, System.Func<TElt, TKey> keySelector, System.Func<TElt, TValue> valueSelector)
        {
            return items.SelectPair(keySelector, valueSelector).ToArray();
        }

        public static KeyValuePair<TKey, TValue>[] ToPairArray<TElt, TKey, TValue>(this IEnumerable<TElt> items, System.Func<TElt, int, TKey> keySelector, System.Func<TElt, int, TValue> valueSelector)
        {
            return items.SelectPair(keySelector, valueSelector).ToArray();
        }

        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            // This resolves to Enumerable.ToDictionary with two selectors, not to itself.
            // Duplicate or null keys throw ArgumentException or ArgumentNullException.
            return items.ToDictionary(e => e.Key, e => e.Value);
        }

        public static void AddPair<TKey, TValue>(this IList<KeyValuePair<TKey, TValue>> items, TKey key, TValue value)
        {
            // Appends to a list, so duplicate keys are kept without any check.
            items.Add(new KeyValuePair<TKey, TValue>(key, value));
        }
    }
}
