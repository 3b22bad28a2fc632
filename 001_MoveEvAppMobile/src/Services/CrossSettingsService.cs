/*
 * Each value is written as a JSON string and read back by deserializing that string. Any type
 * Json.NET can round-trip therefore fits. The keyless overloads use typeof(T).Name as the key, so
 * types with the same short name share one entry.
 */
using Move.EvApp.Shared.Services.Interfaces;
using Newtonsoft.Json;
using Plugin.Settings;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// Keeps values as JSON in the device's settings; without a key a value is kept under the name
    /// of its type.
    /// </summary>
    public class CrossSettingsService : ISettingsService
    {
        public bool TryGetSettingsValue<T>(out T result) => TryGetSettingsValue(typeof(T).Name, out result);

        public bool TryGetSettingsValue<T>(string key, out T result)
        {
            var json = CrossSettings.Current.GetValueOrDefault(key, null);
            // A missing key returns false and leaves result at default(T), such as 0 for int.
            if (json == null)
            {
                result = default;
                return false;
            }

            result = JsonConvert.DeserializeObject<T>(json);
            return true;
        }

        public bool SetSettingsValue<T>(T value) => SetSettingsValue(typeof(T).Name, value);

        public bool SetSettingsValue<T>(string key, T value) =>
            CrossSettings.Current.AddOrUpdateValue(key, JsonConvert.SerializeObject(value));

        public bool RemoveSettingsValue(string key)
        {
            // Contains is checked before Remove, so the return value tells whether a value was
            // there to remove.
            var contained = CrossSettings.Current.Contains(key);
            CrossSettings.Current.Remove(key);
            return contained;
        }
    }
}
