// Stand-in for Plugin.Settings (Xam.Plugins.Settings, not served here): a key-value store kept in a
// JSON file under the app's local data folder.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        static string KeyPrefix => "Move";

        static string AuthAccountEmailKey => KeyPrefix + "AuthAccountEmail";

        string GetValueOrDefault(string key, string defaultValue, string fileName = null);

        bool AddOrUpdateValue(string key, string value, string fileName = null);

        void Remove(string key, string fileName = null);

        bool Contains(string key, string fileName = null);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, ISettings> Settings = new System.Collections.Concurrent.ConcurrentDictionary<string, ISettings>();

        /// <summary>
        /// The store of the app's data folder, as the device names it now.
        /// </summary>
        public static ISettings Current => Settings.GetOrAdd(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "settings.json"), path => new FileSettings(path));
    }

    internal class FileSettings : ISettings
    {
        private readonly string _path;
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _values;

        public FileSettings(string path)
        {
            _path = path;
            _values = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        /// <summary>
        /// Every member ignores fileName, so all keys share the one settings.json. The plug-in
        /// keeps a separate store for each file name on Android and iOS.
        /// </summary>
        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
        {
            lock (_lock) return _values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public bool AddOrUpdateValue(string key, string value, string fileName = null)
        {
            lock (_lock)
            {
                _values[key] = value;
                Save();
            }

            return true;
        }

        public void Remove(string key, string fileName = null)
        {
            lock (_lock)
            {
                if (_values.Remove(key)) Save();
            }
        }

        public bool Contains(string key, string fileName = null)
        {
            lock (_lock) return _values.ContainsKey(key);
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonConvert.SerializeObject(_values));
        }
    }
}
