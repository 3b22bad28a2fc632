/*
 * Thin wrapper over the injected OAuth REST client for the AndCharge endpoints. It reads the
 * activation code and the summary with GET and pays a transaction with a POST to a URL built from
 * the transaction id.
 */
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Services
{
    public class AndChargeServiceClient : IAndChargeServiceClient
    {
        private readonly IOAuthRestApiServiceClient _client;

        public AndChargeServiceClient(IOAuthRestApiServiceClient client)
        {
            _client = client;
        }

        public async Task<AccountActivationDTO> GetActivationCode()
        {
            return await _client.Get<AccountActivationDTO>(AppSettings.UrlService.AndChargeActivationUri, default);
        }

        public async Task<SummaryDTO> GetSummary()
        {
            return await _client.Get<SummaryDTO>(AppSettings.UrlService.AndChargeSummaryUri, default);
        }

        /// <summary>
        /// Returns the client's task without awaiting it, so any failure reaches whoever awaits
        /// Pay.
        /// </summary>
        public Task Pay(int transactionId)
        {
            return _client.Post(AppSettings.UrlService.AndChargePayUri(transactionId));
        }
    }
}
