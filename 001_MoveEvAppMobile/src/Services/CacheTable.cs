/*
 * Keeps a list of items in memory and in one JSON file. The constructor starts loading the file on
 * the thread pool, and every read or save first awaits that load, so no caller sees the table
 * before the file has been read. A save maps each item to TDto, replaces the whole list and
 * rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Shared.Services.Interfaces;
using Newtonsoft.Json;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// A table kept as JSON in one file: items are stored as TDto, which map makes from them. A save
    /// replaces what the table held.
    /// </summary>
    public class CacheTable<TItem, TDto> : ICacheTable<TItem> where TDto : TItem
    {
        private readonly string _fileName;
        private readonly Func<TItem, TDto> _map;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        private readonly Task _initialization;
        private TDto[] _items = Array.Empty<TDto>();

        public CacheTable(string fileName, Func<TItem, TDto> map)
        {
            _fileName = fileName;
            _map = map;
            // If loading fails, for instance on JSON that cannot be parsed, the stored task faults
            // and every later await on it rethrows.
            _initialization = Task.Run(Load);
        }

        public Task WaitOnInitialization() => _initialization;

        public async Task<IReadOnlyCollection<TItem>> GetAllAsync()
        {
            await _initialization;
            return _items.Cast<TItem>().ToArray();
        }

        public async Task SaveAsync(params TItem[] items)
        {
            await _initialization;
            // The semaphore lets only one save at a time replace the list and write the file.
            await _lock.WaitAsync();
            try
            {
                _items = items.Select(_map).ToArray();
                File.WriteAllText(_fileName, JsonConvert.SerializeObject(_items));
            }
            finally
            {
                _lock.Release();
            }
        }

        private void Load()
        {
            if (File.Exists(_fileName))
            {
                _items = JsonConvert.DeserializeObject<TDto[]>(File.ReadAllText(_fileName)) ?? Array.Empty<TDto>();
            }
        }
    }
}
