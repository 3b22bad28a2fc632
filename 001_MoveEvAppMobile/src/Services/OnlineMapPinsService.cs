/*
 * Fetches map zone data and hub details through a REST client. GetZoneAsync first cancels the
 * request whose token source was last stored in a shared field, so only the newest self-timed zone
 * search keeps running. GetHubsAsync reuses that search with filters, while detail lookups bypass
 * it. Starting the service needs no work.
 */
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.MapClustering;
using Move.EvApp.Shared.DTOs.MapClustering.Clustering;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Move.EvApp.Mobile.Services
{
    public class OnlineMapPinsService : IOnlineMapPinsService
    {
        private readonly IRestApiServiceClient _restApiServiceClient;
        /// <summary>
        /// Source of the latest zone call that created its own timeout; null when none is pending
        /// or when the caller passed a token.
        /// </summary>
        private CancellationTokenSource _src;

        public OnlineMapPinsService(IRestApiServiceClient restApiServiceClient) =>
            _restApiServiceClient = restApiServiceClient;

        public async Task<MapZoneDto> GetZoneAsync(MapZoneInputDto inputDto, CancellationToken? cancellation = null)
        {
            _src?.Cancel();
            // With no caller token, a 10-second timeout source is created and recorded. With a
            // caller token, src stays null and the call is not recorded, though it still cancels
            // the pending one.
            using var src = cancellation == null ? new CancellationTokenSource(System.TimeSpan.FromSeconds(10)) : null;
            var newToken = cancellation ?? (_src = src).Token;
            try
            {
                var item = await _restApiServiceClient.SearchForMapAsync(inputDto, newToken);
                return new MapZoneDto
                {
                    Clusters = item.Item.Clusters?.Where(c => c.Count >= Config.MinClusterSize).ToArray() ?? new Shared.DTOs.Map.ClusterDto[0],
                    Hubs = item.Item.Hubs ?? new HubListLightDto[0],
                };
            }
            finally
            {
                // Cleared once this call ends, but not when a newer call has set its own, which
                // must stay cancellable; the source itself is disposed on the way out.
                if (_src == src) _src = null;
            }
        }

        public async Task<IReadOnlyCollection<HubListLightDto>> GetHubsAsync(StationFilteringDto filteringDto, CancellationToken? cancellation = default)
        {
            // Reuses the zone search at the clustering level of the last layer, so this call also
            // cancels any pending map request.
            var zone = await GetZoneAsync(MapZoneInputDto.Create(filteringDto,
                MapClusteringService.GetLevel(MapClusteringService.LastLayer)), cancellation);
            return zone.Hubs;
        }

        public Task<HubDto> GetDetailAsync(IHubLightDto dto, CancellationToken? cancellation = default)
        {
            // Without a token this uses CancellationToken.None: there is no timeout, and zone
            // calls cannot cancel it.
            return _restApiServiceClient.GetDetailsAsync(dto.Id, dto.Position, cancellation ?? CancellationToken.None);
        }

        public Task StartAsync()
        {
            return Task.CompletedTask;
        }
    }

}
