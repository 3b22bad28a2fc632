/*
 * Async client contract that fetches an activation code and a summary, and pays a transaction
 * given its integer id.
 */
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V1;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IAndChargeServiceClient
    {
        Task<AccountActivationDTO> GetActivationCode();

        Task<SummaryDTO> GetSummary();

        Task Pay(int transactionId);
    }
}
