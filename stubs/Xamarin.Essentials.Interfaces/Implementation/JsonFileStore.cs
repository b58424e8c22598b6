// Stand-in helper for the Xamarin.Essentials.Implementation classes: a string key/value store kept
// in one JSON file, in the folder named by WELNERO_DATA_DIR or else in "welnero" under the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials.Implementation
{
    internal sealed class JsonFileStore
    {
        private static readonly Dictionary<string, object> Locks = new Dictionary<string, object>();

        private readonly string _path;
        private readonly object _lock;

        public JsonFileStore(string fileName)
        {
            var folder = Environment.GetEnvironmentVariable("WELNERO_DATA_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "welnero");
            }

            _path = Path.GetFullPath(Path.Combine(folder, fileName));

            // Every instance over the same file shares one lock, so reads and writes never interleave.
            lock (Locks)
            {
                if (!Locks.TryGetValue(_path, out _lock))
                {
                    _lock = new object();
                    Locks.Add(_path, _lock);
                }
            }
        }

        public string Get(string key)
        {
            lock (_lock)
            {
                return Load().TryGetValue(key, out var value) ? value : null;
            }
        }

        public void Set(string key, string value)
        {
            lock (_lock)
            {
                var values = Load();
                values[key] = value;
                Save(values);
            }
        }

        public bool Remove(string key)
        {
            lock (_lock)
            {
                var values = Load();
                if (!values.Remove(key))
                {
                    return false;
                }

                Save(values);
                return true;
            }
        }

        public void RemoveAll()
        {
            lock (_lock)
            {
                Save(new Dictionary<string, string>());
            }
        }

        private Dictionary<string, string> Load()
        {
            if (!File.Exists(_path))
            {
                return new Dictionary<string, string>();
            }

            var json = File.ReadAllText(_path);
            return string.IsNullOrWhiteSpace(json)
                ? new Dictionary<string, string>()
                : JsonSerializer.Deserialize<Dictionary<string, string>>(json) ?? new Dictionary<string, string>();
        }

        private void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            var temporaryPath = _path + ".tmp";
            File.WriteAllText(temporaryPath, JsonSerializer.Serialize(values));
            File.Move(temporaryPath, _path, true);
        }
    }
}
