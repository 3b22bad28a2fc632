/*
 * Client contract for the backend REST API, covering station and hub details, several search
 * variants, promotions, ratings and location photos. Most methods take a CancellationToken, but
 * the light-detail, rating and photo calls do not. Searches return either plain read-only
 * collections or, for the light, map and status searches, ProtobufResult wrappers.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.Promotion;
using Move.EvApp.Shared.DTOs.StateModel;
using Move.EvApp.Shared.DTOs.Stations;

namespace Move.EvApp.Shared.Services.Interfaces
{
    public interface IRestApiServiceClient
    {
        Task<StationDto> GetStationDetailsAsync(string stationId, CancellationToken cancellationToken);
        /// <summary>
        /// Hub details take a location together with the hub id.
        /// </summary>
        Task<HubDto> GetDetailsAsync(string hubId, ILocationDto location, CancellationToken cancellationToken);
        Task<IReadOnlyCollection<HubListDto>> SearchAsync(StationFilteringDto filteringDto, CancellationToken cancellationToken);
        /// <summary>
        /// Takes a list of favorites instead of a filter and returns the light hub form.
        /// </summary>
        Task<IReadOnlyCollection<HubListLightDto>> SearchFavoriteAsync(List<FavoriteListDTO> favorites, CancellationToken cancellationToken);
        Task<ProtobufResult<HubListLightDto[]>> SearchLightAsync(StationFilteringDto filteringDto, CancellationToken cancellationToken);
        Task<ProtobufResult<MapZoneDto>> SearchForMapAsync(MapZoneInputDto filteringDto, CancellationToken cancellationToken);
        Task<ProtobufResult<HubStatusLightDto[]>> SearchStatusAsync(StationFilteringDto filteringDto, CancellationToken cancellationToken);
        Task<PromotionDto> GetCurrentPromotionAsync(CancellationToken cancellationToken);
        /// <summary>
        /// Looks up by numeric charging station id, unlike the string ids used by the detail calls
        /// above.
        /// </summary>
        Task<ChargingStationLightDetailsDTO> GetLightDetailsAsync(long chargingStationId);
        /// <summary>
        /// The average rating comes back as a long.
        /// </summary>
        Task<long> GetAvgRatingForChargingStation(RatingFilteringInputDTO request);
        Task<IReadOnlyCollection<ConvenienceRatingLevelDTO>> GetConveniencesRatingsLevelForChargingStation(ConvenienceRatingFilteringInputDTO request);
        Task<IReadOnlyCollection<LocationPhotoMinimizedDTO>> GetMinimizedPhotosAsync(LocationPhotoMinimizedRequestDTO request);
        Task<LocationPhotoFullScreenResponseDTO> GetOriginalPhotoAsync(LocationPhotoFullScreenRequestDTO photo);
    }
}
