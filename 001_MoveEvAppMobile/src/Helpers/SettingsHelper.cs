/*
 * Forwards settings reads, writes and removals to the ISettingsService taken from the DI
 * container. SettingsService asks the container on every access rather than caching the service.
 * The overloads without a key leave the choice of storage key to the service.
 */
using Move.EvApp.Shared.Services.Interfaces;


namespace Move.EvApp.Mobile.Helpers
{
    public static class SettingsHelper
    {
        public static ISettingsService SettingsService => Move.EvApp.Mobile.Services.DI.Get<ISettingsService>();

        public static bool TryGetSettingsValue<T>(out T result)
        where T : new()
        {
            return SettingsService.TryGetSettingsValue<T>(out result);
        }

        public static bool TryGetSettingsValue<T>(string key, out T result)
            where T : new()
        {
            return SettingsService.TryGetSettingsValue<T>(key, out result);
        }

        public static bool SetSettingsValue<T>(T value)
        {
            return SettingsService.SetSettingsValue<T>(value);
        }

        public static bool SetSettingsValue<T>(string key, T value)
        {
            return SettingsService.SetSettingsValue<T>(key, value);
        }

        public static bool RemoveSettingsValue(string key)
        {
            return SettingsService.RemoveSettingsValue(key);
        }
    }
}
