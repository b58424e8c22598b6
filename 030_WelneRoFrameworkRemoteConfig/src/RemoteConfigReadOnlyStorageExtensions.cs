using System;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// <see cref="IRemoteConfigReadOnlyStorage"/> extension methods.
    /// </summary>
    public static class RemoteConfigReadOnlyStorageExtensions
    {
        /// <summary>
        /// Gets the string value for the given key. Return default value if it's null or empty.
        /// </summary>
        /// <param name="storage">The <see cref="IRemoteConfigReadOnlyStorage"/>.</param>
        /// <param name="key">The parameter key.</param>
        public static string GetStringValueOrDefault(this IRemoteConfigReadOnlyStorage storage, string key)
        {
            if (storage is null)
                throw new ArgumentNullException(nameof(storage));

            if (key is null)
                throw new ArgumentNullException(nameof(key));

            if (key.Length == 0)
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // GetStringValue may return null; both null and an empty string fall through to the
            // registered default.
            var value = storage.GetStringValue(key);

            // If the key has no default either, GetDefaultStringValue yields an empty string, so
            // missing keys read as empty, not null.
            if (string.IsNullOrEmpty(value))
                value = storage.GetDefaultStringValue(key);

            return value;
        }
    }
}
