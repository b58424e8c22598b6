// Stand-in for Xamarin.Essentials.Implementation.SecureStorageImplementation: values kept in
// securestorage.json (see JsonFileStore) instead of the device key store.
using System;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class SecureStorageImplementation : ISecureStorage
    {
        private readonly JsonFileStore _store = new JsonFileStore("securestorage.json");

        /// <summary>
        /// Only a null key throws here; Xamarin.Essentials also throws ArgumentNullException for an
        /// empty or whitespace key.
        /// </summary>
        public Task<string> GetAsync(string key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));

            return Task.FromResult(_store.Get(key));
        }

        public Task SetAsync(string key, string value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (value == null) throw new ArgumentNullException(nameof(value));

            _store.Set(key, value);
            return Task.CompletedTask;
        }

        public bool Remove(string key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));

            return _store.Remove(key);
        }

        public void RemoveAll()
        {
            _store.RemoveAll();
        }
    }
}
