using System;
using System.Collections.Generic;

namespace Move.EvApp.Shared.Components
{
    /// <summary>
    /// Items read from the cache with the time they were saved; no timestamp means nothing was
    /// cached.
    /// </summary>
    public class CacheItemResult<T>
    {
        public DateTime? Timestamp { get; set; }

        public IReadOnlyCollection<T> Items { get; set; }
    }
}
