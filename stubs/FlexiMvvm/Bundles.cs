// Stand-in for FlexiMvvm (FlexiMvvm.Bundles), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace FlexiMvvm.Bundles
{
    /// <summary>
    /// Values stored under string keys; the key defaults to the calling member's name.
    /// A getter returns its default value when nothing is stored under the key.
    /// </summary>
    public class Bundle
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public string GetString(string defaultValue = null, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public void SetString(string value, [CallerMemberName] string key = null) => Set(value, key);

        public bool GetBool(bool defaultValue = false, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public bool GetBool(string key) => Get(false, key);

        public void SetBool(bool value, [CallerMemberName] string key = null) => Set(value, key);

        public int GetInt(int defaultValue = 0, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public void SetInt(int value, [CallerMemberName] string key = null) => Set(value, key);

        public long GetLong(long defaultValue = 0, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public void SetLong(long value, [CallerMemberName] string key = null) => Set(value, key);

        public double GetDouble(double defaultValue = 0, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public void SetDouble(double value, [CallerMemberName] string key = null) => Set(value, key);

        public DateTime GetDateTime(DateTime defaultValue = default, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public DateTime GetDateTime(string key) => Get(default(DateTime), key);

        public void SetDateTime(DateTime value, [CallerMemberName] string key = null) => Set(value, key);

        public string[] GetStringArray(string[] defaultValue = null, [CallerMemberName] string key = null) => Get(defaultValue, key);

        public string[] GetStringArray(string key) => Get((string[])null, key);

        public void SetStringArray(string[] value, [CallerMemberName] string key = null) => Set(value == null ? null : (string[])value.Clone(), key);

        public T GetEnum<T>(T defaultValue = default, [CallerMemberName] string key = null)
            where T : struct, Enum
            => Get(defaultValue, key);

        public void SetEnum<T>(T value, [CallerMemberName] string key = null)
            where T : struct, Enum
            => Set(value, key);

        private T Get<T>(T defaultValue, string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            return _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
        }

        private void Set<T>(T value, string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            _values[key] = value;
        }
    }
}
