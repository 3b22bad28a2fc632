/*
 * Keeps an item and its protobuf bytes together. One constructor deserializes the item from given
 * bytes, and the other serializes a given item, so both properties are filled at construction.
 */
using Move.EvApp.Shared.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class ProtobufResult<TItem>
    {
        public ProtobufResult(IReadOnlyCollection<byte> data)
        {
            // A byte array is kept as it is, and any other collection is copied into a new array.
            Data = data as byte[] ?? data.ToArray();
            Item = Data.DeserializeFromProtobuf<TItem>();
        }

        public ProtobufResult(TItem item)
        {
            Item = item;
            Data = item.SerializeToProtobuf();
        }

        public byte[] Data { get; }

        public TItem Item { get; }

        private IReadOnlyCollection<byte> GetData(IReadOnlyCollection<TItem> items)
        {
            if (items == null)
            {
                return null;
            }

            return items.SerializeToProtobuf();
        }
    }
}
