// Stand-in for Xamarin.Essentials.Implementation.PreferencesImplementation: preferences kept in
// preferences.json (see JsonFileStore), one section per shared name.
using System;
using System.Globalization;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class PreferencesImplementation : IPreferences
    {
        private readonly JsonFileStore _store = new JsonFileStore("preferences.json");

        public string Get(string key, string defaultValue)
        {
            return _store.Get(StoreKey(key, null)) ?? defaultValue;
        }

        public bool Get(string key, bool defaultValue)
        {
            var value = _store.Get(StoreKey(key, null));
            return value == null ? defaultValue : bool.Parse(value);
        }

        public void Set(string key, string value)
        {
            // A null value leaves nothing stored, so later reads get their default.
            if (value == null)
            {
                Remove(key);
                return;
            }

            _store.Set(StoreKey(key, null), value);
        }

        public void Set(string key, bool value)
        {
            _store.Set(StoreKey(key, null), value.ToString(CultureInfo.InvariantCulture));
        }

        public void Remove(string key)
        {
            Remove(key, null);
        }

        public void Remove(string key, string sharedName)
        {
            _store.Remove(StoreKey(key, sharedName));
        }

        private static string StoreKey(string key, string sharedName)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));

            // No shared name (null or empty) means the app's default preferences.
            return string.IsNullOrEmpty(sharedName) ? key : sharedName + "/" + key;
        }
    }
}
