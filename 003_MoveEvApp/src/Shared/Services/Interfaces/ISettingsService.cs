/*
 * Stores and reads typed settings, either under an explicit key or through the keyless overloads;
 * every call returns a bool that reports success.
 */
namespace Move.EvApp.Shared.Services.Interfaces
{
    public interface ISettingsService
    {
        bool TryGetSettingsValue<T>(out T result);

        bool TryGetSettingsValue<T>(string key, out T result);

        bool SetSettingsValue<T>(T value);

        bool SetSettingsValue<T>(string key, T value);

        bool RemoveSettingsValue(string key);
    }
}
