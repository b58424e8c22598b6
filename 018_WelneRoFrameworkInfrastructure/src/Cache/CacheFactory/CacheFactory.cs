/*
 * Builds cache services by stacking decorators: a plain in-memory cache, a file-system cache
 * chosen by kind of data, a memory-over-storage pair built from those two, and encrypting wrappers
 * around the memory or persistent variant. Every secure cache made by one factory shares the
 * single encryption service injected here.
 */
using WelneRo.Framework.Infrastructure.Security;

namespace WelneRo.Framework.Infrastructure.Cache.CacheFactory
{
    /// <inheritdoc />
    public class CacheFactory : ICacheFactory
    {
        private readonly IEncryptionService _encryptionService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheFactory" /> class.
        /// </summary>
        /// <param name="encryptionService">encryption service</param>
        public CacheFactory(IEncryptionService encryptionService)
        {
            _encryptionService = encryptionService;
        }

        /// <inheritdoc />
        public ICacheService CreateMemoryCacheService()
        {
            return new InMemoryCache();
        }

        /// <inheritdoc />
        public ICacheService CreateStorageCacheService(string kindOfData)
        {
            return new FileSystemCacheService(kindOfData);
        }

        /// <inheritdoc />
        public ICacheService CreatePersistentMemoryCacheService(string kindOfData)
        {
            // Storage is passed as the first argument, so the persistent wrapper writes to storage
            // before memory and reads memory before storage.
            return new PersistentMemoryCacheService(CreateStorageCacheService(kindOfData), CreateMemoryCacheService());
        }

        /// <inheritdoc />
        public ICacheService CreateSecureMemoryCacheService()
        {
            return new SecureCacheService(CreateMemoryCacheService(), _encryptionService);
        }

        /// <inheritdoc />
        public ICacheService CreateSecurePersistentMemoryCacheService(string kindOfData)
        {
            // Encryption wraps the whole persistent pair, so both the memory layer and the storage
            // layer receive only the encrypted string.
            return new SecureCacheService(CreatePersistentMemoryCacheService(kindOfData), _encryptionService);
        }
    }
}
