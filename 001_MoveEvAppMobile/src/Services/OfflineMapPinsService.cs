/*
 * Keeps an offline copy of map pins (clusters and hubs), one store per clustering level, held in
 * memory and backed by a cache database for each level. StartAsync opens and awaits the level
 * databases, then starts loading them in the background. Every read and write goes through
 * EnsureCacheCreatedAsync, which fills the in-memory dictionaries once under a lock. Reads pick
 * the nearest level that has data and filter it to the requested zone. Writes merge a fetched zone
 * into its own level, then save the whole level back to that level's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.MapClustering;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Services.Interfaces;

namespace Move.EvApp.Mobile.Services
{
    public class OfflineMapPinsService : IOfflineMapPinsService
    {
        private readonly IDeviceService _deviceService;
        /// <summary>
        /// Serialises the one-time load in EnsureCacheCreatedAsync, so concurrent callers wait for
        /// one load instead of each reading the databases.
        /// </summary>
        private readonly SemaphoreSlim _locker = new(1, 1);
        /// <summary>
        /// One entry per clustering level, indexed by level; stays null when opening the databases
        /// fails, which turns off persistence.
        /// </summary>
        private ICacheDatabase[]? _databases;
        /// <summary>
        /// Per-level maps keyed by GetIdentifier(); a non-null value means the load has already
        /// run.
        /// </summary>
        private Dictionary<string, HubListLightDto>[]? _hubsByKey;
        private Dictionary<string, ClusterDto>[]? _clustersByKey;

        public OfflineMapPinsService(IDeviceService deviceService)
        {
            _deviceService = deviceService;
        }

        public async Task StartAsync()
        {
            var hubsByKey = MapClusteringService.LevelsCount
                .ForEach(e => new Dictionary<string, HubListLightDto>())
                .ToArray();
            var clustersByKey = MapClusteringService.LevelsCount
                .ForEach(e => new Dictionary<string, ClusterDto>())
                .ToArray();

            try
            {
                // Each database is created and its initialization awaited before any is assigned,
                // so _databases is either complete or null.
                var databases = Enumerable.Range(0, MapClusteringService.LevelsCount)
                    .Select(l => _deviceService.GetCacheDatabase(l))
                    .ToArray();

                await Task.WhenAll(databases.Select(d => d.WaitOnInitialization()).ToArray());

                _databases = databases;

                // Starts the load early without awaiting it; later callers wait on the same lock
                // and reuse the result.
                EnsureCacheCreatedAsync().SafeFireAndForget();
            }
            catch (Exception e)
            {
                // Empty dictionaries with _databases still null make every later
                // EnsureCacheCreatedAsync return false, so the service keeps working in memory
                // only.
                _hubsByKey = hubsByKey;
                _clustersByKey = clustersByKey;

                Crashes.TrackError(e);
            }
        }

        public async Task<MapZoneDto> GetZoneAsync(MapZoneInputDto inputDto, CancellationToken? cancellation = null)
        {
            var values = await GetLevelAsync(inputDto.Level);
            return Filter(values, inputDto);
        }

        public async Task<IReadOnlyCollection<HubListLightDto>> GetHubsAsync(StationFilteringDto filteringDto,
            CancellationToken? cancellation = null)
        {
            // Hub lists always read the level of the last layer, whatever zoom the map is at.
            var mapZone = MapZoneInputDto.Create(filteringDto, MapClusteringService.GetLevel(MapClusteringService.LastLayer));
            var values = await GetZoneAsync(mapZone, cancellation);
            return values.Hubs;
        }

        /// <summary>
        /// Builds a detail view from the light pin alone, with no lookup: operator "-", no stations
        /// and unspecified accessibility, since the light pin carries none of these.
        /// </summary>
        public Task<HubDto> GetDetailAsync(IHubLightDto dto, CancellationToken? cancellation = null)
        {
            var hub = new HubDto
            {
                Id = dto.Id,
                Name = dto.Name,
                OperatorName = "-",
                Position = dto.Position,
                Address = dto.Address,
                Stations = new List<StationDto>(),
                ChargingSpeed = dto.DisplaySpeed.ToChargingSpeed(),
                PaymentType = dto.PaymentType,
                Accessibility = AccessibilityType.Unspecified,
                Availability = dto.Availability,
                PowerSupplied = dto.PowerSupplied,
                ChargingStationId = dto.ChargingStationId,
                DisplaySpeed = dto.DisplaySpeed,
                Plugs = dto.Plugs
            };

            return Task.FromResult(hub);
        }

        public async Task SaveZoneAsync(MapZoneInputDto inputDto, MapZoneDto zoneDto)
        {
            var level = inputDto.Level;
            // Makes sure the level dictionaries exist before they are indexed below.
            await EnsureCacheCreatedAsync();
            // Only the requested level is merged, never the neighbour that GetLevelAsync falls
            // back to.
            var existing = new MapZoneDto { Clusters = _clustersByKey![level].Values, Hubs = _hubsByKey![level].Values };
            // The cached pins of this level that fall inside the saved zone; these are the entries
            // the incoming zone replaces.
            var updated = Filter(existing, inputDto);
            var compressedHubs = zoneDto
                .Hubs
                .Select(h => new HubListLightDto
                {
                    Position = h.Position,
                    DisplaySpeed = h.DisplaySpeed,
                    Address = h.Address,
                    Availability = AvailabilityType.Unknown,
                    PowerSupplied = h.PowerSupplied,
                    ChargingStationId = h.ChargingStationId,
                    Plugs = h.Plugs,
                    Id = h.Id,
                    Name = h.Name,
                    PaymentType = h.PaymentType,
                    PlugsTypes = h.PlugsTypes,
                    PlugsTypesAsFlags = h.PlugsTypesAsFlags
                });

            // Incoming hubs come first, so GroupBy().First() keeps the new copy when an identifier
            // is also already cached. Cached hubs inside the zone are dropped by Except, so a hub
            // the server no longer returns there disappears.
            var hubs = compressedHubs
                .Concat(existing.Hubs)
                .Except(updated.Hubs)
                .GroupBy(e => e.GetIdentifier())
                .ToDictionary(e => e.Key, e => e.First());

            var clusters = zoneDto
                .Clusters
                .Concat(existing.Clusters)
                .Except(updated.Clusters)
                .GroupBy(e => e.GetIdentifier())
                .ToDictionary(e => e.Key, e => e.First());

            // The dictionaries are replaced, not changed in place, so a Values collection already
            // handed out by GetLevelAsync keeps showing the old set.
            _clustersByKey![level] = clusters;
            _hubsByKey![level] = hubs;

            // Returns true only when databases exist; otherwise the merge lives in memory only.
            if (await EnsureCacheCreatedAsync())
            {
                try
                {
                    // The full level is written, not just the zone. A failure is logged, and the
                    // in-memory copy stays updated.
                    await _databases![level].LightHubs.SaveAsync(hubs.Values.ToArray());
                    await _databases![level].Clusters.SaveAsync(clusters.Values.ToArray());
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                }
            }
        }

        /// <summary>
        /// Returns the pins of the requested level, or of the closest level that has any pins, when
        /// that level is empty.
        /// </summary>
        private async Task<MapZoneDto> GetLevelAsync(int level)
        {
            await EnsureCacheCreatedAsync();

            // The search order runs upward from level to the last level, then downward toward 0.
            // With 5 levels and level 2 the keys are 2, 3, 4, 1, 0.
            var keys = Enumerable.Range(0, _clustersByKey!.Length - level)
                .Select(e => level + e)
                .Concat(Enumerable.Range(0, level).Select(e => level - (e + 1)))
                .ToArray();

            foreach (var key in keys)
            {
                var itemsCluster = _clustersByKey![key];
                var itemsHub = _hubsByKey![key];

                if (itemsCluster.Any() || itemsHub.Any())
                {
                    return new MapZoneDto
                    {
                        Clusters = itemsCluster.Values,
                        Hubs = itemsHub.Values
                    };
                }
            }


            // Every level is empty, as on first run or after a failed load.
            return new MapZoneDto
            {
                Clusters = Array.Empty<ClusterDto>(),
                Hubs = Array.Empty<HubListLightDto>()
            };
        }

        /// <summary>
        /// Loads all levels from the databases once and reports whether persistence is available.
        /// It returns false when the databases could not be opened, both on the first call and on
        /// later calls.
        /// </summary>
        private async Task<bool> EnsureCacheCreatedAsync()
        {
            await _locker.WaitAsync();
            try
            {
                if (_hubsByKey != null)
                    return _databases != null;

                var levelsCount = MapClusteringService.LevelsCount;

                // When no databases are available, empty levels are created so that reads and
                // merges still work.
                if (_databases == null)
                {
                    _hubsByKey = levelsCount
                        .ForEach(e => new Dictionary<string, HubListLightDto>())
                        .ToArray();

                    _clustersByKey = levelsCount
                        .ForEach(e => new Dictionary<string, ClusterDto>())
                        .ToArray();

                    return false;
                }

                var hubsByKey = new Dictionary<string, HubListLightDto>[levelsCount];
                var clustersByKey = new Dictionary<string, ClusterDto>[levelsCount];

                for (int i = 0; i < _databases.Length; i++)
                {
                    var database = _databases[i];

                    // Each level and each table fails on its own: an unreadable table is logged
                    // and starts empty, and the other levels still load.
                    try
                    {
                        clustersByKey[i] = (await database.Clusters.GetItemsAsync())
                            .ToDictionary(d => d.GetIdentifier(), d => d);
                    }
                    catch (Exception e)
                    {
                        Crashes.TrackError(e);
                        clustersByKey[i] = new Dictionary<string, ClusterDto>();
                    }

                    try
                    {
                        hubsByKey[i] = (await database.LightHubs.GetItemsAsync())
                            .ToDictionary(d => d.GetIdentifier(), d => d);
                    }
                    catch (Exception e)
                    {
                        Crashes.TrackError(e);
                        hubsByKey[i] = new Dictionary<string, HubListLightDto>();
                    }
                }

                // Assigned only after the loop, so the guard above does not see a half-filled
                // array.
                _hubsByKey = hubsByKey;
                _clustersByKey = clustersByKey;

                return true;
            }
            finally
            {
                // Released in finally, so a throw cannot leave the lock held and block every later
                // caller.
                _locker.Release();
            }
        }

        /// <summary>
        /// Keeps the clusters and hubs whose position matches the input zone within
        /// inputDto.Radius.
        /// </summary>
        private MapZoneDto Filter(MapZoneDto values, MapZoneInputDto inputDto)
        {
            return new MapZoneDto()
            {
                Clusters = values.Clusters
                    .Where(c => inputDto.Match(c.Position.Latitude, c.Position.Longitude, inputDto.Radius))
                    .ToArray(),
                Hubs = values.Hubs
                    .Where(c => inputDto.Match(c.Position.Latitude, c.Position.Longitude, inputDto.Radius))
                    .ToArray()
            };
        }
    }
}
