/*
 * Adds typed access to any ISecureStorage by storing values as JSON strings; on the encrypting
 * store, the JSON is what gets encrypted. Reads turn a missing or empty entry into default(T).
 * SetOrRemoveIfNullAsync turns a write of null into a removal.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Serialization;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.SecureStorage
{
    public static class SecureStorageExtensions
    {
        public static async Task<T> GetAsync<T>(this ISecureStorage secureStorage, string key)
        {
            if (secureStorage == null) throw new ArgumentNullException(nameof(secureStorage));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            var value = await secureStorage.GetAsync(key).ConfigureAwait(false);

            // A missing entry comes back null or empty, and the serializer maps that to default(T)
            // instead of parsing it.
            return FrameworkJsonSerializer.Deserialize<T>(value);
        }

        public static async Task<T> GetOrDefaultAsync<T>(this ISecureStorage secureStorage, string key, Func<T> defaultValueFactory)
        {
            if (secureStorage == null) throw new ArgumentNullException(nameof(secureStorage));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));
            if (defaultValueFactory == null) throw new ArgumentNullException(nameof(defaultValueFactory));

            var result = await secureStorage.GetAsync<T>(key).ConfigureAwait(false);

            // The factory runs only for a null result, so for a value type T a missing key yields
            // its default (e.g. 0 for int) rather than the factory value.
            return result ?? defaultValueFactory().NotNull();
        }

        public static async Task SetAsync<T>(this ISecureStorage secureStorage, string key, T value)
        {
            if (secureStorage == null) throw new ArgumentNullException(nameof(secureStorage));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // Serialized with Newtonsoft's default settings; a null reference becomes the text
            // "null".
            var json = FrameworkJsonSerializer.Serialize(value);
            await secureStorage.SetAsync(key, json).ConfigureAwait(false);
        }

        public static async Task SetOrRemoveIfNullAsync<T>(this ISecureStorage secureStorage, string key, T value)
        {
            if (secureStorage == null) throw new ArgumentNullException(nameof(secureStorage));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // A null value is removed rather than written, so later typed reads see a missing
            // entry; the bool returned by Remove is discarded.
            if (value != null)
            {
                await secureStorage.SetAsync<T>(key, value).ConfigureAwait(false);
            }
            else
            {
                secureStorage.Remove(key);
            }
        }
    }
}
