/*
 * Encrypts cache data before it reaches an underlying cache and decrypts it on read. Data is
 * serialized to JSON, encrypted to a string and stored as that string; reads fetch the string and
 * reverse both steps. Expiration, tag, removal and clearing pass straight through, since only the
 * data is transformed.
 */
using WelneRo.Framework.Infrastructure.Security;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Serialization;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Cache
{
    /// <inheritdoc />
    public class SecureCacheService : ICacheService
    {
        private readonly IEncryptionService _encryptionService;
        private readonly ICacheService _underliningCacheService;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecureCacheService" /> class.
        /// </summary>
        /// <param name="underliningCacheService">Underlining cache service</param>
        /// <param name="encryptionService">Encryption service</param>
        public SecureCacheService(ICacheService underliningCacheService, IEncryptionService encryptionService)
        {
            Guard.NotNull(underliningCacheService, nameof(underliningCacheService));
            Guard.NotNull(encryptionService, nameof(encryptionService));

            _encryptionService = encryptionService;
            _underliningCacheService = underliningCacheService;
        }

        /// <inheritdoc />
        public async Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string tag = null)
            where T : class
        {
            var encryptedData = await EncryptAsync(data);
            // The key, expiration time and tag are passed on unencrypted; only the data is
            // encrypted.
            await _underliningCacheService.AddAsync(key, encryptedData, expirationTime, tag);
        }

        /// <inheritdoc />
        public async Task ClearAsync()
        {
            await _underliningCacheService.ClearAsync();
        }

        /// <inheritdoc />
        public async Task<T> GetAsync<T>(string key)
            where T : class
        {
            // The underlying cache holds the encrypted form, so it is read back as a string
            // whatever T is.
            var encryptedData = await _underliningCacheService.GetAsync<string>(key);
            return await DecryptAsync<T>(encryptedData);
        }

        /// <inheritdoc />
        public async Task<T> GetEvenExpiredAsync<T>(string key)
            where T : class
        {
            var encryptedData = await _underliningCacheService.GetEvenExpiredAsync<string>(key);
            return await DecryptAsync<T>(encryptedData);
        }

        /// <inheritdoc />
        public async Task<DateTime?> GetExpirationDateAsync(string key)
        {
            // Expiration and tag are stored in clear form, so they are read directly without
            // decryption.
            return await _underliningCacheService.GetExpirationDateAsync(key);
        }

        /// <inheritdoc />
        public async Task<string> GetTagAsync(string key)
        {
            return await _underliningCacheService.GetTagAsync(key);
        }

        /// <inheritdoc />
        public async Task<bool> IsExpiredAsync(string key)
        {
            return await _underliningCacheService.IsExpiredAsync(key);
        }

        /// <inheritdoc />
        public async Task RemoveAsync(string key)
        {
            await _underliningCacheService.RemoveAsync(key);
        }

        private async Task<string> EncryptAsync<T>(T data)
        {
            // Serializing first lets any class type go through the string-based encryption
            // service.
            var stringData = FrameworkJsonSerializer.Serialize(data);
            return await _encryptionService.EncryptAsync(stringData);
        }

        private async Task<T> DecryptAsync<T>(string encryptedData)
            where T : class
        {
            // A missing, expired or empty stored value returns null without calling the encryption
            // service.
            if (string.IsNullOrEmpty(encryptedData))
            {
                return default;
            }

            // Any failure in decrypting or deserializing returns null, so an unreadable value
            // looks the same as a cache miss to callers.
            try
            {
                var stringData = await _encryptionService.DecryptAsync(encryptedData);
                return FrameworkJsonSerializer.Deserialize<T>(stringData);
            }
            catch
            {
                // This `try...catch` statement is needed because decrypting nontyped value (in our case it's of type `T`)
                // with the wrong key may lead to unexpected errors. Different devices may have different encryption key
                // on the start due to different device manufacturers and OS versions behaviour.

                return default;
            }
        }
    }
}
