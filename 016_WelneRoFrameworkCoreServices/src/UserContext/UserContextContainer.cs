/*
 * Stores per-user objects as serialized strings in encrypted secure storage, fronted by an
 * in-memory secure cache with an expiry. It also keeps an index of every stored key in the second
 * secure storage, so the whole set can be wiped. Each data call awaits one async lock. Once per
 * instance, it then clears all indexed data if this is the app's first launch ever, and it loads
 * the key index lazily. Clearing removes every indexed entry, the index itself and the encryption
 * key, then signals ContextChanged.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Utils;
using Nito.AsyncEx;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Core.Services.UserContext
{
    public class UserContextContainer : IUserContextContainer
    {
        /// <summary>
        /// The index record lives in _secureStorage, not the encrypted store, under this fixed key.
        /// It holds a serialized list of generated keys.
        /// </summary>
        private const string IndexRecordKey = "UserContextIndex";
        private const string KeyPrefix = "UserContext_";

        private readonly ISecureStorage _encryptedSecureStorage;
        private readonly ISecureStorage _secureStorage;
        private readonly IEncryptionKeyProvider _encryptionKeyProvider;
        /// <summary>
        /// Reads and writes both hold it exclusively. The whole body runs under it, so helpers
        /// must not take it again.
        /// </summary>
        private readonly AsyncReaderWriterLock _lock = new AsyncReaderWriterLock();

        /// <summary>
        /// In-memory copy of the index, where null means not loaded yet. Clearing sets it back to
        /// null so the next call reloads it from storage.
        /// </summary>
        private List<string> _keys;
        /// <summary>
        /// Set once the first-launch check has run for this instance, so that check happens at most
        /// once.
        /// </summary>
        private bool _isInitialized;

        private readonly Subject<System.Reactive.Unit> _userContextContainerSubject = new Subject<System.Reactive.Unit>();

        public UserContextContainer(
            ICacheFactory cacheFactory,
            ISecureStorage encryptedSecureStorage,
            ISecureStorage secureStorage,
            ISerializer serializer,
            IEncryptionKeyProvider encryptionKeyProvider)
        {
            _encryptedSecureStorage = encryptedSecureStorage;
            _secureStorage = secureStorage;
            _encryptionKeyProvider = encryptionKeyProvider;

            SecureCache = cacheFactory.CreateSecureMemoryCacheService();
            Serializer = serializer;
        }

        protected ICacheService SecureCache { get; }

        protected ISerializer Serializer { get; }

        /// <summary>
        /// Emits only from ClearAsync; storing or removing single entries sends no signal.
        /// </summary>
        public IObservable<System.Reactive.Unit> ContextChanged => _userContextContainerSubject.AsObservable();

        public async Task<T> GetDataAsync<T>(string key) where T : class
        {
            // Any failure while reading, deserializing or caching removes the entry from storage,
            // cache and index and yields null. A record that fails is therefore discarded rather
            // than read again.
            return await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    try
                    {
                        await TryCheckInstallationAsync();
                        await TryLoadKeysIfNotInitializedAsync();

                        var generatedKey = GenerateKey(key);

                        // check memory cache
                        var cachedData = await SecureCache.GetAsync<T>(generatedKey);

                        if (cachedData != null)
                        {
                            return cachedData;
                        }

                        // if not, check secure storage
                        var serializedData = await _encryptedSecureStorage.GetAsync(generatedKey);
                        // Deserialize yields null for a missing or empty record or for unparseable
                        // data, so a key that was never stored reads as null.
                        cachedData = Deserialize<T>(serializedData);

                        // cache in memory
                        await SecureCache.AddAsync(
                            generatedKey,
                            cachedData,
                            AppConstants.Constants.Cache.UserContextExpirationTime);

                        return cachedData;
                    }
                    catch
                    {
                        // This uses the helper that takes no lock, since this code already holds
                        // the writer lock.
                        await RemoveInternalAsync(key);

                        return null;
                    }
                }
            });
        }

        /// <summary>
        /// Writes encrypted storage first, then the memory cache, then the index. Any failure is
        /// swallowed, so the caller cannot tell whether the value was saved, and earlier steps may
        /// already have taken effect.
        /// </summary>
        public async Task SetDataAsync<T>(string key, T data) where T : class
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    try
                    {
                        await TryCheckInstallationAsync();
                        await TryLoadKeysIfNotInitializedAsync();

                        var generatedKey = GenerateKey(key);

                        var serializedData = Serialize(data);

                        await _encryptedSecureStorage.SetAsync(generatedKey, serializedData);

                        await SecureCache.AddAsync(
                            generatedKey,
                            data,
                            AppConstants.Constants.Cache.UserContextExpirationTime);

                        // The index is rewritten only when the key is new. Setting an existing key
                        // again writes just the value.
                        await AddKeyIfNeededAsync(generatedKey);
                    }
                    catch
                    {
                        return;
                    }
                }
            });
        }

        public async Task RemoveAsync(string key)
        {
            using (await _lock.WriterLockAsync())
            {
                // Removal happens under the writer lock, while the internal version can run inside
                // GetDataAsync's writer lock.
                await RemoveInternalAsync(key);
            }
        }

        /// <summary>
        /// Removes the entry from encrypted storage, the cache and the index. Errors are swallowed,
        /// so removing a missing entry does nothing visible.
        /// </summary>
        private async Task RemoveInternalAsync(string key)
        {
            try
            {
                await TryCheckInstallationAsync();
                await TryLoadKeysIfNotInitializedAsync();

                var generatedKey = GenerateKey(key);

                _encryptedSecureStorage.Remove(generatedKey);
                await SecureCache.RemoveAsync(generatedKey);
                await RemoveKeyIfNeededAsync(generatedKey);
            }
            catch
            {
            }
        }

        public async Task ClearAsync()
        {
            using (await _lock.WriterLockAsync())
            {
                await TryClearInternalAsync();

                _userContextContainerSubject.OnNext(new System.Reactive.Unit());
            }
        }

        /// <summary>
        /// Only keys listed in the index are removed from storage and cache. Resetting _keys to
        /// null makes the next access reload the index, and with the record gone that load yields
        /// an empty list.
        /// </summary>
        private async Task TryClearInternalAsync()
        {
            await TryLoadKeysIfNotInitializedAsync();

            foreach (var key in _keys)
            {
                _encryptedSecureStorage.Remove(key);
                await SecureCache.RemoveAsync(key);
            }

            _secureStorage.Remove(IndexRecordKey);

            _encryptionKeyProvider.RemoveEncryptionKey();

            _keys = null;
        }

        private async Task TryCheckInstallationAsync()
        {
            if (_isInitialized)
            {
                return;
            }

            // On the app's first launch ever, everything indexed is cleared before the first read
            // or write touches storage.
            if (VersionTracking.IsFirstLaunchEver)
            {
                await TryClearInternalAsync();
            }

            _isInitialized = true;
        }

        private async Task TryLoadKeysIfNotInitializedAsync()
        {
            if (_keys == null)
            {
                try
                {
                    var indexData = await _secureStorage.GetAsync(IndexRecordKey).ConfigureAwait(false);

                    // A missing, empty or unreadable index gives an empty list, so _keys is never
                    // null after this call.
                    _keys = Deserialize<List<string>>(indexData) ?? new List<string>();
                }
                catch
                {
                    _keys = new List<string>();
                }
            }
        }

        private async Task AddKeyIfNeededAsync(string key)
        {
            if (!_keys.Contains(key))
            {
                _keys.Add(key);

                var serializedData = Serialize(_keys);

                await _secureStorage.SetAsync(IndexRecordKey, serializedData);
            }
        }

        private async Task RemoveKeyIfNeededAsync(string key)
        {
            if (_keys.Contains(key))
            {
                _keys.Remove(key);

                var serializedData = Serialize(_keys);

                await _secureStorage.SetAsync(IndexRecordKey, serializedData);
            }
        }

        /// <summary>
        /// Example: key "SessionInfoIdentifier" becomes "UserContext__SessionInfoIdentifier",
        /// because the prefix already ends in an underscore and the format adds another.
        /// </summary>
        private string GenerateKey(string key)
        {
            return $"{KeyPrefix}_{key}";
        }

        private string Serialize<T>(T data)
        {
            return Serializer.Serialize(data);
        }

        /// <summary>
        /// Returns null instead of throwing for null, empty or unparseable input, and callers treat
        /// null as no data.
        /// </summary>
        private T Deserialize<T>(string serializedData) where T : class
        {
            if (string.IsNullOrEmpty(serializedData))
            {
                return null;
            }

            try
            {
                return Serializer.Deserialize<T>(serializedData);
            }
            catch
            {
                return null;
            }
        }
    }
}
