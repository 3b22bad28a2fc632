/*
 * Generic cached store that reads every item, saves one or more items and can be awaited until set
 * up.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Move.EvApp.Shared.Services.Interfaces
{
    public interface ICacheTable<TItem>
    {
        Task<IReadOnlyCollection<TItem>> GetAllAsync();
        /// <summary>
        /// Because of params, a caller can pass one item, several items or an array.
        /// </summary>
        Task SaveAsync(params TItem[] items);
        Task WaitOnInitialization();
    }
}
