/*
 * Implements ICache on a single process-wide MonkeyCache file barrel and keeps regions apart by
 * prefixing every key with the region name. Every method maps the caller's key to "region_key",
 * does the barrel work synchronously and returns an already completed task. GetAsync honours
 * expiry by checking IsExpired first. GetEvenExpiredAsync returns whatever is stored.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using MonkeyCache;
using MonkeyCache.FileStore;

namespace WelneRo.Framework.Cache;

public sealed class FileCache : ICache
{
    /// <summary>
    /// Created on first use with thread-safe initialisation and shared by all instances, so
    /// Barrel.Current is read only once per process.
    /// </summary>
    private static readonly Lazy<IBarrel> _threadSafeBarrel =
        new Lazy<IBarrel>(() => Barrel.Current, true);

    private readonly string _region;

    internal FileCache(string applicationId, string region)
    {
        if (applicationId == null)
        {
            throw new ArgumentNullException(nameof(applicationId));
        }

        if (string.IsNullOrEmpty(applicationId))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(applicationId));
        }

        if (region == null)
        {
            throw new ArgumentNullException(nameof(region));
        }

        if (string.IsNullOrEmpty(region))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(region));
        }

        // Static and overwritten by every construction, so it must be set before the lazy barrel
        // is first read by any method below.
        Barrel.ApplicationId = applicationId;
        _region = region;
    }

    private static IBarrel ThreadSafeBarrel => _threadSafeBarrel.Value;

    public Task<T> GetAsync<T>(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        var cacheKey = GenerateKey(key);
        var value = default(T);
        // An expired or absent entry yields default(T), which is null for reference types and
        // signals a miss to callers.
        if (!ThreadSafeBarrel.IsExpired(cacheKey))
        {
            value = ThreadSafeBarrel.Get<T>(cacheKey);
        }

        return Task.FromResult(value);
    }

    public Task<T> GetEvenExpiredAsync<T>(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        var cacheKey = GenerateKey(key);
        var value = ThreadSafeBarrel.Get<T>(cacheKey);

        return Task.FromResult(value);
    }

    public Task<DateTimeOffset?> GetAbsoluteExpirationAsync(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        var cacheKey = GenerateKey(key);

        var absoluteExpiration = ThreadSafeBarrel.GetExpiration(cacheKey);
        // The barrel's DateTime expiration is converted implicitly to DateTimeOffset; no stored
        // expiration stays null.
        var absoluteExpirationOffset =
            absoluteExpiration.HasValue ? absoluteExpiration.Value : new DateTimeOffset?();

        return Task.FromResult(absoluteExpirationOffset);
    }

    public Task<string> GetETagAsync(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        var cacheKey = GenerateKey(key);
        // Whatever the barrel returns is passed through SelfOrEmpty before being handed to the
        // caller.
        var eTag = StringExtensions.SelfOrEmpty(ThreadSafeBarrel.GetETag(cacheKey));

        return Task.FromResult(eTag);
    }

    public Task SetAsync<T>(string key, T value, TimeSpan expirationTime, string eTag = null)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        var cacheKey = GenerateKey(key);
        // Replaces any existing entry under the same key; eTag may be null.
        ThreadSafeBarrel.Add(cacheKey, value, expirationTime, eTag);

        return Task.CompletedTask;
    }

    public void RemoveAll()
    {
        // Includes expired entries and matches the region prefix case-insensitively, so
        // "Menu_items" is removed for region "menu".
        var keys = ThreadSafeBarrel.GetKeys(CacheState.All)
            .Where(key => key.StartsWith(_region, StringComparison.OrdinalIgnoreCase))
            .ToArray();

        ThreadSafeBarrel.Empty(keys);
    }

    private string GenerateKey(string key)
    {
        // Region "menu" and key "items" give "menu_items".
        return _region + "_" + key;
    }
}
