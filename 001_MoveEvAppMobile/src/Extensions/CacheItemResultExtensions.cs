/*
 * Counts a cached result as current only while its timestamp plus the given delay is still later
 * than UTC now; a missing timestamp counts as stale.
 */
using System;
using Move.EvApp.Shared.Components;

namespace Move.EvApp.Mobile.Extensions
{
    public static class CacheItemResultExtensions
    {
        public static bool IsUpToDate<T>(this CacheItemResult<T> cache, TimeSpan upToDateDelay)
        {
            if (cache.Timestamp.HasValue)
            {
                return cache.Timestamp.Value.Add(upToDateDelay) > DateTime.UtcNow;
            }

            return false;
        }
    }
}
