/*
 * LINQ helpers that split hub filter items by their IsActive flag and project their keys. They are
 * deferred, so Active().Keys() reads IsActive again on every enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Mobile.Models;

namespace Move.EvApp.Mobile.Extensions
{
    public static class HubFilterItemExtensions
    {
        public static IEnumerable<HubFilterItem<T>> Inactive<T>(this IEnumerable<HubFilterItem<T>> items)
            => items.Where(item => !item.IsActive);

        public static IEnumerable<HubFilterItem<T>> Active<T>(this IEnumerable<HubFilterItem<T>> items)
            => items.Where(item => item.IsActive);

        public static IEnumerable<T> Keys<T>(this IEnumerable<HubFilterItem<T>> items)
            => items.Select(item => item.Key);
    }
}
