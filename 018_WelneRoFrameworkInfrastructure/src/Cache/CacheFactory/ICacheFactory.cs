namespace WelneRo.Framework.Infrastructure.Cache.CacheFactory
{
    /// <summary>
    /// A classic Factory.
    /// </summary>
    public interface ICacheFactory
    {
        /// <summary>
        /// Returns in memory cache service.
        /// </summary>
        /// <returns>In memory cache.</returns>
        ICacheService CreateMemoryCacheService();

        /// <summary>
        /// Returns storage (on the filesystem)  cache service.
        /// </summary>
        /// <param name="kindOfData">Kind of cached data. By this param exactly same type of data can be cached.</param>
        /// <returns>Storage cache.</returns>
        ICacheService CreateStorageCacheService(string kindOfData);

        /// <summary>
        /// Returns persistent memory cache service.
        /// Cached data exists in memory and in filesystem as well.
        /// </summary>
        /// <param name="kindOfData">Kind of cached data. By this param exactly same type of data can be cached.</param>
        /// <returns>Persistent memory cache.</returns>
        ICacheService CreatePersistentMemoryCacheService(string kindOfData);

        /// <summary>
        /// Returns memory cache decorator. Writen data encrypts automatically.
        /// </summary>
        /// <returns>Secure cache.</returns>
        ICacheService CreateSecureMemoryCacheService();

        /// <summary>
        /// Returns persistent memory cache decorator.
        /// Writen data encrypts automatically.
        /// </summary>
        /// <param name="kindOfData">Kind of cached data. By this param exactly same type of data can be cached.</param>
        /// <returns>Secure persistent cache.</returns>
        ICacheService CreateSecurePersistentMemoryCacheService(string kindOfData);
    }
}
