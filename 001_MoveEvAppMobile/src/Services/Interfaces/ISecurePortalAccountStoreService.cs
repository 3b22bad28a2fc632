/*
 * Contract for getting, saving and removing a Xamarin.Auth account and driver data.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Xamarin.Auth;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface ISecurePortalAccountStoreService
    {
        Task<Account> GetAccountAsync();

        /// <summary>
        /// Overloaded with the DriverData save; each overload returns a bool, and removals are
        /// synchronous.
        /// </summary>
        Task<bool> SaveAsync(Account account);

        Task<DriverData> GetDriverAsync();

        Task<bool> SaveAsync(DriverData driver);

        void RemoveAccount();

        void RemoveDriver();
    }
}
