/*
 * Persists the portal account and the driver's data under two fixed keys in the settings service.
 * Each synchronous call is wrapped in a completed task so callers can await it like other
 * services. A missing key reads as null, and the save methods pass on the settings service's
 * boolean result.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Services.Interfaces;
using Xamarin.Auth;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// Keeps the signed-in account and the driver's data in the settings store.
    /// </summary>
    public class SecurePortalAccountStoreService : ISecurePortalAccountStoreService
    {
        private const string AccountKey = "PortalAccount";
        private const string DriverKey = "PortalDriver";
        private readonly ISettingsService _settings;

        public SecurePortalAccountStoreService(ISettingsService settings) => _settings = settings;

        public Task<Account> GetAccountAsync() =>
            Task.FromResult(_settings.TryGetSettingsValue(AccountKey, out Account account) ? account : null);

        public Task<bool> SaveAsync(Account account) => Task.FromResult(_settings.SetSettingsValue(AccountKey, account));

        public Task<DriverData> GetDriverAsync() =>
            Task.FromResult(_settings.TryGetSettingsValue(DriverKey, out DriverData driver) ? driver : null);

        public Task<bool> SaveAsync(DriverData driver) => Task.FromResult(_settings.SetSettingsValue(DriverKey, driver));

        /// <summary>
        /// Removing the account leaves the driver's data stored; each key must be removed on its
        /// own.
        /// </summary>
        public void RemoveAccount() => _settings.RemoveSettingsValue(AccountKey);

        public void RemoveDriver() => _settings.RemoveSettingsValue(DriverKey);
    }
}
