/*
 * Async driver-facing client contract covering driver details, subscriptions and activation packs,
 * charging session start, stop and status, transactions and bills, ratings, favorites, help
 * requests, station access, photo uploads and rental self-service subscriptions. DTOs come from
 * several generated portal API versions, aliased V1, V3 and V4 beside unaliased V2 types.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reactive;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Models;
using Newtonsoft.Json;
using static Move.EvApp.Mobile.Services.HttpRestApiClient;
using PortalV1 = Move.EvApp.Generated.Portal.V1;
using PortalV3 = Move.EvApp.Generated.Portal.V3;
using PortalV4 = Move.EvApp.Generated.Portal.V4;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IDriverServiceClient
    {
        Task<PortalV1.ContactDTO> GetDriverDetails();

        Task<IReadOnlyCollection<SubscriptionDTO>> GetAllSubscriptions();

        Task<ActivatedPacksSubscriptionDTO> GetActivatedPacksSubscription(int subscriptionId);

        Task<IReadOnlyCollection<ActivableActivationPackDTO>> GetActivablesActivationPack(int subscriptionId);

        /// <summary>
        /// Subscription ids are int in some methods and long in others, so callers may need
        /// conversions between them.
        /// </summary>
        Task<long> GetNumberOfActivablePacks(int subscriptionId);

        Task<PortalV4.ChargeActivationSummaryDTO> GetActivationSummary(string evseId, long subscriptionId);

        Task<PortalV4.ChargeDeactivationSummaryDTO> GetDeactivationSummary(int transactionId);

        /// <summary>
        /// With the defaults, pageIndex is null, active transactions are included, pages hold 20
        /// items and sorting is descending, since isAscSort is false.
        /// </summary>
        Task<PagingResultTransactionListDTO> GetTransactions(long subscriptionId, int? pageIndex = null, bool showActive = true, int pageSize = 20, bool isAscSort = false);

        /// <summary>
        /// Bills use offset and limit paging, unlike transactions, which use a page index; limit
        /// defaults to 20.
        /// </summary>
        Task<OffsetPagingResultBillListDto> GetBills(int offset, int limit = 20);

        Task<Stream> DownloadBill(long billId);

        /// <summary>
        /// Start, stop and cancel each return an activation response; session status is then
        /// requested by the start or stop command id rather than by transaction id.
        /// </summary>
        Task<ChargeActivationResponseDTO> StartChargingSession(ChargeActivationStartRequestDTO request);

        Task<ChargeStatusDTO> GetChargingSessionStatusFromStartCommand(int startCommandId);

        Task<ChargeStatusDTO> GetChargingSessionStatusFromStopCommand(int stopCommandId);

        Task<ActivatedPacksSubscriptionDTO> ActivatePackForSubscription(long packId, ActivationRequestForActivationPackDTO request);

        Task UpdateNotificationSettings(PortalV1.NotificationSettingsDTO request);

        Task RateChargingStationLocation(RatingInputDTO ratingInputDto);

        Task RateConveniencesChargingStationLocation(IReadOnlyCollection<ConvenienceRatingInputDTO> ratingsInputDtos);

        Task<bool> IsFavorite(FavoriteRequestDTO request);

        /// <summary>
        /// Returns System.Reactive Unit, a result that carries no value, so the call can be awaited
        /// like the other Task-returning methods.
        /// </summary>
        Task<Unit> AddOrRemoveFavorite(FavoriteRequestDTO request);

        Task<List<FavoriteListDTO>> GetFavorites();

        Task<bool> SendHelpRequest(long subscriptionId, HelpRequestDTO request);

        Task<ChargeActivationResponseDTO> StopChargingSession(ChargeActivationStopRequestDTO request);

        Task<ChargeActivationResponseDTO> CancelChargingSession(ChargeActivationStopRequestDTO request);

        /// <summary>
        /// Returns the StatusCode enum, whose members map to localized descriptions.
        /// </summary>
        Task<StatusCode> RequestChargingStationAccess(PortalV3.ChargingStationAccessRequestDTO request);

        Task<TransactionDetailDTO> GetDetailsTransaction(int transactionId);

        Task<RatingUserDTO> GetPersonalRatingForChargingStationLocation(RatingFilteringInputDTO request);

        Task<IReadOnlyCollection<ConvenienceStateDTO>> GetPersonalRatingsConveniencesForChargingStationLocation(ConvenienceRatingFilteringInputDTO request);

        Task<bool> ChargingStationPhotoUploadAsync(LocationPhotoRequestDTO locationPhotoRequestDto);

        Task<List<PortalV4.RentalSubscriptionDTO>> GetAllRentalSelfServiceSubscriptionForSubscription(int subscriptionId);

        Task<PortalV4.RentalSelfServiceActivationDetailDTO> GetRentalSelfServiceActivationDetail(string evseId);

        Task CreateRentalSelfServiceSubscription(PortalV4.RentalSelfServiceSubscriptionCreateDTO request);

        Task CancelRentalSelfServiceSubscription(long rentalSubcriptionId);

        Task<List<PortalV4.RentalSubscriptionDTO>> GetAllRentalSubscriptionForSubscription(int subscriptionId);

        Task<long> GetCountRentalSubscriptionForSubscription(int subscriptionId);
    }
}
