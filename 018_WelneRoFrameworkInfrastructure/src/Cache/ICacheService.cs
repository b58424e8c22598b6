using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Cache
{
    /// <summary>
    /// Provides methods to work with a cache.
    /// </summary>
    public interface ICacheService
    {
        /// <summary>
        /// Add data to the cache.
        /// </summary>
        /// <typeparam name="T">Data type.</typeparam>
        /// <param name="key">Unique key.</param>
        /// <param name="data">Data to cache.</param>
        /// <param name="expirationTime">Cache expiration time.</param>
        /// <param name="tag">Additional data.</param>
        /// <returns>Task.</returns>
        Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string tag = null)
            where T : class;

        /// <summary>
        /// Get non expired cached data by key or returns default value.
        /// </summary>
        /// <typeparam name="T">Data type.</typeparam>
        /// <param name="key">Unique key.</param>
        /// <returns>Task.</returns>
        Task<T> GetAsync<T>(string key)
            where T : class;

        /// <summary>
        /// Get cached data by key or returns default value.
        /// </summary>
        /// <typeparam name="T">Data type.</typeparam>
        /// <param name="key">Unique key.</param>
        /// <returns>Task.</returns>
        Task<T> GetEvenExpiredAsync<T>(string key)
            where T : class;

        /// <summary>
        /// Gets data expiration date.
        /// </summary>
        /// <param name="key">Unique key.</param>
        /// <returns>Task.</returns>
        Task<DateTime?> GetExpirationDateAsync(string key);

        /// <summary>
        /// Get data tag.
        /// </summary>
        /// <param name="key">Unique key.</param>
        /// <returns>Tag value.</returns>
        Task<string> GetTagAsync(string key);

        /// <summary>
        /// Checks data for expiration.
        /// </summary>
        /// <param name="key">Unique key.</param>
        /// <returns>Task.</returns>
        Task<bool> IsExpiredAsync(string key);

        /// <summary>
        /// Remove data from the cache.
        /// </summary>
        /// <param name="key">Unique key.</param>
        /// <returns>Task.</returns>
        Task RemoveAsync(string key);

        /// <summary>
        /// Clear the entire cache.
        /// </summary>
        /// <returns>Task.</returns>
        Task ClearAsync();
    }
}
