using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Cache
{
    /// <summary>
    /// Expired entries stay readable through GetEvenExpiredAsync, and their ETags through
    /// GetETagAsync.
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// This returns <see langword="null"/> and default(T) if the value was expired.
        /// </summary>
        Task<T> GetAsync<T>(string key);

        /// <summary>
        /// This returns the cached value even if it was expired,
        /// and <see langword="null"/> and default(T) if the value doesn't exist.
        /// </summary>
        Task<T> GetEvenExpiredAsync<T>(string key);

        /// <summary>
        /// This return <see langword="null"/> if the cacheEntry is expired.
        /// </summary>
        Task<DateTimeOffset?> GetAbsoluteExpirationAsync(string key);

        /// <summary>
        /// This returns an empty string if the value doesn't exist or has no ETag.
        /// </summary>
        Task<string> GetETagAsync(string key);

        /// <summary>
        /// A null eTag is stored as an empty string; expirationTime counts from the moment of the
        /// call.
        /// </summary>
        Task SetAsync<T>(string key, T value, TimeSpan expirationTime, string eTag = default);

        void RemoveAll();
    }
}
