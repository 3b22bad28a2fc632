/*
 * Saves an item array to a cache table wrapped as a single CacheItem entry. Reading flattens the
 * items of every entry in the table into one array.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Shared.Components;
using Move.EvApp.Shared.Services.Interfaces;

namespace Move.EvApp.Mobile.Extensions
{
    public static class CacheTableExtensions
    {
        public static Task SaveAsync<TItem>(this ICacheTable<CacheItem<TItem>> table, TItem[] items)
        {
            return table.SaveAsync(new[] { CacheItem<TItem>.Create(items) });
        }

        public static async Task<IReadOnlyCollection<TItem>> GetItemsAsync<TItem>(this ICacheTable<CacheItem<TItem>> table)
        {
            return (await table.GetAllAsync()).SelectMany(t => t.GetItems()).ToArray();
        }
    }
}
