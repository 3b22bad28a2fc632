/*
 * Local cache that keeps clustered map data and light hub lists, each as a table of cache items,
 * and lets callers await its initialization.
 */
using System.Threading.Tasks;
using Move.EvApp.Shared.Components;
using Move.EvApp.Shared.DTOs.Map;

namespace Move.EvApp.Shared.Services.Interfaces
{
    public interface ICacheDatabase
    {
        ICacheTable<CacheItem<ClusterDto>> Clusters { get; }
        ICacheTable<CacheItem<DTOs.Hubs.HubListLightDto>> LightHubs { get; }

        Task WaitOnInitialization();
    }
}
