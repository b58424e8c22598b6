/*
 * Asynchronous keyed cache of class-typed values with a lifetime and optional ETag. Entries can be
 * read normally or after expiry, checked for expiry, removed singly or cleared.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Infrastructure.Cache
{
    public interface ICacheService
    {
        Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string etag = null)
            where T : class;
        Task<T> GetAsync<T>(string key)
            where T : class;
        Task<T> GetEvenExpiredAsync<T>(string key)
            where T : class;
        Task<string> GetETagAsync(string key);
        Task<bool> IsExpiredAsync(string key);
        Task RemoveAsync(string key);
        Task ClearAsync();
    }
}
