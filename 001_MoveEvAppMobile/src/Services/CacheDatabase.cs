/*
 * Builds two file-backed cache tables in a given directory, one for light hub list items and one
 * for clusters. Instances come only from Create; callers then await WaitOnInitialization, which
 * completes once both tables finish initializing. Each table receives Map to convert items into
 * its private concrete type.
 */
using System.IO;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Shared.Components;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.Services.Interfaces;
using Newtonsoft.Json;

namespace Move.EvApp.Mobile.Services
{
    public class CacheDatabase : ICacheDatabase
    {
        /// <summary>
        /// Part of every file name, so raising it makes the tables use new files instead of the old
        /// ones.
        /// </summary>
        const int _version = 4;

        private CacheDatabase(string directory, int level)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // This environment tag keeps integration and production caches in separate files.
            var addOn = AppSettings.UrlService.IsConnectedToIntegration ? "Int" : "Prod";

            // For example, level 2 against production gives v4_l2_Prod_LightCacheDto.moveDb.
            var lightFileName = Path.Combine(directory, $"v{_version}_l{level}_{addOn}_{nameof(LightCacheDto)}.moveDb");
            LightHubs = new CacheTable<CacheItem<HubListLightDto>, LightCacheDto>(lightFileName, Map<HubListLightDto,LightCacheDto>);

            var clusterFileName = Path.Combine(directory, $"v{_version}_l{level}_{addOn}_{nameof(ClusterCacheDto)}.moveDb");
            Clusters = new CacheTable<CacheItem<ClusterDto>, ClusterCacheDto>(clusterFileName, Map<ClusterDto, ClusterCacheDto>);
        }

        public static ICacheDatabase Create(string localApplicationDataPath, int level)
        {
            return new CacheDatabase(localApplicationDataPath, level);
        }

        /// <summary>
        /// Copies only Data and Timestamp into a new T1, so any other members keep their defaults.
        /// </summary>
        private static T1 Map<T, T1>(CacheItem<T> cacheItem) where T1 : CacheItem<T>, new()
        {
            var res = new T1();
            res.Data = cacheItem.Data;
            res.Timestamp = cacheItem.Timestamp;
            return res;
        }

        public ICacheTable<CacheItem<HubListLightDto>> LightHubs { get; }
        public ICacheTable<CacheItem<ClusterDto>> Clusters { get; }
       
        class LightCacheDto : CacheItem<HubListLightDto> { }
        
        class ClusterCacheDto : CacheItem<ClusterDto> { }

        public System.Threading.Tasks.Task WaitOnInitialization() => System.Threading.Tasks.Task.WhenAll(LightHubs.WaitOnInitialization(), Clusters.WaitOnInitialization());
    }
}
