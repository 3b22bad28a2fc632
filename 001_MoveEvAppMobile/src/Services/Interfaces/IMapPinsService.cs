/*
 * Map data contract: a start step, then async queries for a zone, a filtered hub list, and full
 * details for one light hub.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.Stations;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IMapPinsService
    {
        Task StartAsync();

        /// <summary>
        /// Cancellation tokens are optional and nullable, so callers may pass none.
        /// </summary>
        Task<MapZoneDto> GetZoneAsync(MapZoneInputDto inputDto, CancellationToken? cancellation = null);

        Task<IReadOnlyCollection<HubListLightDto>> GetHubsAsync(StationFilteringDto filteringDto, CancellationToken? cancellation = null);

        Task<HubDto> GetDetailAsync(IHubLightDto dto, CancellationToken? cancellation = null);
    }
}
