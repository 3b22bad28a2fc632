/*
 * Sends the signed-in driver's portal requests. Each method builds a relative portal path with
 * PortalUri, adds any query values with Parameters, and hands the call to the OAuth client, which
 * deserializes the reply into the requested type. No method keeps state beyond the injected
 * client, so the calls can run in any order. Starting or stopping a charge returns a response that
 * carries a command id, and callers then poll that id through the matching status method until the
 * session settles.
 */
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services.Interfaces;
using static Move.EvApp.Mobile.Services.HttpRestApiClient;
using PortalV1 = Move.EvApp.Generated.Portal.V1;
using PortalV3 = Move.EvApp.Generated.Portal.V3;
using PortalV4 = Move.EvApp.Generated.Portal.V4;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// The driver's side of the portal, called with the signed-in account's token.
    /// </summary>
    public class DriverServiceClient : IDriverServiceClient
    {
        /// <summary>
        /// Every request goes through this client; the class adds only paths, query values and
        /// result types.
        /// </summary>
        private readonly IOAuthRestApiServiceClient _client;

        public DriverServiceClient(IOAuthRestApiServiceClient client) => _client = client;

        public Task<PortalV1.ContactDTO> GetDriverDetails() => _client.Get<PortalV1.ContactDTO>(PortalUri("driver"));

        /// <summary>
        /// The portal's list is awaited and then exposed to callers only as a read-only collection.
        /// </summary>
        public async Task<IReadOnlyCollection<SubscriptionDTO>> GetAllSubscriptions() =>
            await _client.Get<List<SubscriptionDTO>>(PortalUri("subscriptions"));

        public Task<ActivatedPacksSubscriptionDTO> GetActivatedPacksSubscription(int subscriptionId) =>
            _client.Get<ActivatedPacksSubscriptionDTO>(PortalUri($"subscriptions/{subscriptionId}/packs/activated"));

        public async Task<IReadOnlyCollection<ActivableActivationPackDTO>> GetActivablesActivationPack(int subscriptionId) =>
            await _client.Get<List<ActivableActivationPackDTO>>(PortalUri($"subscriptions/{subscriptionId}/packs/activable"));

        /// <summary>
        /// Fetches only the number of activable packs; GetActivablesActivationPack returns their
        /// details for the same subscription.
        /// </summary>
        public Task<long> GetNumberOfActivablePacks(int subscriptionId) =>
            _client.Get<long>(PortalUri($"subscriptions/{subscriptionId}/packs/activable/count"));

        /// <summary>
        /// Both values travel as query parameters. The reply says whether charging can start, or
        /// whether access to the station is required or still pending.
        /// </summary>
        public Task<PortalV4.ChargeActivationSummaryDTO> GetActivationSummary(string evseId, long subscriptionId) =>
            _client.Get<PortalV4.ChargeActivationSummaryDTO>(PortalUri("charge/activation/summary"),
                Parameters(("evseId", evseId), ("subscriptionId", subscriptionId)));

        public Task<PortalV4.ChargeDeactivationSummaryDTO> GetDeactivationSummary(int transactionId) =>
            _client.Get<PortalV4.ChargeDeactivationSummaryDTO>(PortalUri($"charge/deactivation/summary/{transactionId}"));

        /// <summary>
        /// With only the subscription given, pageIndex is sent as null, with pageSize 20,
        /// showActive true and isAscSort false. All four values are passed to Parameters on every
        /// call.
        /// </summary>
        public Task<PagingResultTransactionListDTO> GetTransactions(long subscriptionId, int? pageIndex = null, bool showActive = true, int pageSize = 20, bool isAscSort = false) =>
            _client.Get<PagingResultTransactionListDTO>(PortalUri($"subscriptions/{subscriptionId}/transactions"),
                Parameters(("pageIndex", pageIndex), ("showActive", showActive), ("pageSize", pageSize), ("isAscSort", isAscSort)));

        public Task<OffsetPagingResultBillListDto> GetBills(int offset, int limit = 20) =>
            _client.Get<OffsetPagingResultBillListDto>(PortalUri("bills"), Parameters(("offset", offset), ("limit", limit)));

        /// <summary>
        /// The bill's PDF comes back as a raw stream rather than a deserialized object; the caller
        /// owns the stream and must dispose it.
        /// </summary>
        public Task<Stream> DownloadBill(long billId) => _client.GetStream(PortalUri($"bills/{billId}/pdf"));

        /// <summary>
        /// The caller reads an order id from this response and polls it through
        /// GetChargingSessionStatusFromStartCommand.
        /// </summary>
        public Task<ChargeActivationResponseDTO> StartChargingSession(ChargeActivationStartRequestDTO request) =>
            _client.Post<ChargeActivationResponseDTO>(PortalUri("charge/start"), request);

        public Task<ChargeStatusDTO> GetChargingSessionStatusFromStartCommand(int startCommandId) =>
            _client.Get<ChargeStatusDTO>(PortalUri($"charge/start/{startCommandId}/status"));

        /// <summary>
        /// Counterpart of the start-command status, for the id of a stop command.
        /// </summary>
        public Task<ChargeStatusDTO> GetChargingSessionStatusFromStopCommand(int stopCommandId) =>
            _client.Get<ChargeStatusDTO>(PortalUri($"charge/stop/{stopCommandId}/status"));

        public Task<ActivatedPacksSubscriptionDTO> ActivatePackForSubscription(long packId, ActivationRequestForActivationPackDTO request) =>
            _client.Post<ActivatedPacksSubscriptionDTO>(PortalUri($"packs/{packId}/activate"), request);

        public Task UpdateNotificationSettings(PortalV1.NotificationSettingsDTO request) =>
            _client.Post(PortalUri("driver/notifications"), request);

        public Task RateChargingStationLocation(RatingInputDTO ratingInputDto) =>
            _client.Post(PortalUri("ratings"), ratingInputDto);

        public Task RateConveniencesChargingStationLocation(IReadOnlyCollection<ConvenienceRatingInputDTO> ratingsInputDtos) =>
            _client.Post(PortalUri("ratings/conveniences"), ratingsInputDtos);

        public Task<bool> IsFavorite(FavoriteRequestDTO request) => _client.Post<bool>(PortalUri("favorites/check"), request);

        /// <summary>
        /// The server's reply is ignored. Returning Unit.Default lets callers that need a value,
        /// such as reactive pipelines, use this method.
        /// </summary>
        public async Task<Unit> AddOrRemoveFavorite(FavoriteRequestDTO request)
        {
            await _client.Post(PortalUri("favorites/toggle"), request);
            return Unit.Default;
        }

        public Task<List<FavoriteListDTO>> GetFavorites() => _client.Get<List<FavoriteListDTO>>(PortalUri("favorites"));

        public Task<bool> SendHelpRequest(long subscriptionId, HelpRequestDTO request) =>
            _client.Post<bool>(PortalUri($"subscriptions/{subscriptionId}/help"), request);

        public Task<ChargeActivationResponseDTO> StopChargingSession(ChargeActivationStopRequestDTO request) =>
            _client.Post<ChargeActivationResponseDTO>(PortalUri("charge/stop"), request);

        /// <summary>
        /// Posts the same stop request body as StopChargingSession, but to the cancel path.
        /// </summary>
        public Task<ChargeActivationResponseDTO> CancelChargingSession(ChargeActivationStopRequestDTO request) =>
            _client.Post<ChargeActivationResponseDTO>(PortalUri("charge/cancel"), request);

        /// <summary>
        /// The reply body is read as a plain string and turned into a StatusCode by GetCode.
        /// Callers check that code, as ActivationSummaryViewModel does with IsSuccess.
        /// </summary>
        public async Task<StatusCode> RequestChargingStationAccess(PortalV3.ChargingStationAccessRequestDTO request) =>
            (await _client.Post<string>(PortalUri("stations/access"), request)).GetCode();

        public Task<TransactionDetailDTO> GetDetailsTransaction(int transactionId) =>
            _client.Get<TransactionDetailDTO>(PortalUri($"transactions/{transactionId}"));

        public Task<RatingUserDTO> GetPersonalRatingForChargingStationLocation(RatingFilteringInputDTO request) =>
            _client.Post<RatingUserDTO>(PortalUri("ratings/mine"), request);

        /// <summary>
        /// A query sent by POST: the filter goes in the body, and the reply list is returned as
        /// read-only.
        /// </summary>
        public async Task<IReadOnlyCollection<ConvenienceStateDTO>> GetPersonalRatingsConveniencesForChargingStationLocation(ConvenienceRatingFilteringInputDTO request) =>
            await _client.Post<List<ConvenienceStateDTO>>(PortalUri("ratings/conveniences/mine"), request);

        public Task<bool> ChargingStationPhotoUploadAsync(LocationPhotoRequestDTO locationPhotoRequestDto) =>
            _client.Post<bool>(PortalUri("photos"), locationPhotoRequestDto);

        public Task<List<PortalV4.RentalSubscriptionDTO>> GetAllRentalSelfServiceSubscriptionForSubscription(int subscriptionId) =>
            _client.Get<List<PortalV4.RentalSubscriptionDTO>>(PortalUri($"subscriptions/{subscriptionId}/rentals/self-service"));

        /// <summary>
        /// The station's evse id goes as a query value; SelfServiceActivationViewModel shows the
        /// reply as the rental offer.
        /// </summary>
        public Task<PortalV4.RentalSelfServiceActivationDetailDTO> GetRentalSelfServiceActivationDetail(string evseId) =>
            _client.Get<PortalV4.RentalSelfServiceActivationDetailDTO>(PortalUri("rentals/self-service/activation"), Parameters(("evseId", evseId)));

        public Task CreateRentalSelfServiceSubscription(PortalV4.RentalSelfServiceSubscriptionCreateDTO request) =>
            _client.Post(PortalUri("rentals/self-service"), request);

        /// <summary>
        /// Posts with no body; the rental id in the path alone names what to cancel.
        /// </summary>
        public Task CancelRentalSelfServiceSubscription(long rentalSubcriptionId) =>
            _client.Post(PortalUri($"rentals/self-service/{rentalSubcriptionId}/cancel"));

        public Task<List<PortalV4.RentalSubscriptionDTO>> GetAllRentalSubscriptionForSubscription(int subscriptionId) =>
            _client.Get<List<PortalV4.RentalSubscriptionDTO>>(PortalUri($"subscriptions/{subscriptionId}/rentals"));

        public Task<long> GetCountRentalSubscriptionForSubscription(int subscriptionId) =>
            _client.Get<long>(PortalUri($"subscriptions/{subscriptionId}/rentals/count"));
    }
}
