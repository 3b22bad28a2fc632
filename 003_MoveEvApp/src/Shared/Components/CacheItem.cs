using System;
using System.Collections.Generic;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Shared.Components
{
    /// <summary>
    /// One cache entry: items kept as their protobuf bytes, with the UTC time they were saved.
    /// </summary>
    public class CacheItem<TItem>
    {
        public byte[] Data { get; set; }

        public DateTime Timestamp { get; set; }

        public static CacheItem<TItem> Create(TItem[] items) => new CacheItem<TItem>
        {
            Data = items.SerializeToProtobuf(),
            Timestamp = DateTime.UtcNow
        };

        /// <summary>
        /// An entry without data holds no items.
        /// </summary>
        public IEnumerable<TItem> GetItems() =>
            Data == null || Data.Length == 0 ? Array.Empty<TItem>() : Data.DeserializeFromProtobuf<TItem[]>();
    }
}
