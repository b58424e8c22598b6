/*
 * Layers two ICache instances. Reads try the primary first and fall back to the second. A fallback
 * hit is copied into the primary with its remaining lifetime and ETag, so the next read is served
 * from the primary. Writes go to both layers concurrently, and RemoveAll clears both.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Cache;

public sealed class CompositeCache : ICache
{
    private readonly ICache _cache;
    private readonly ICache _fallbackCache;

    /// <summary>
    /// The first argument is the primary layer and the second the fallback; swapping them reverses
    /// which layer is read first.
    /// </summary>
    internal CompositeCache(ICache cache, ICache fallbackCache)
    {
        if (cache is null)
        {
            throw new ArgumentNullException(nameof(cache));
        }

        if (fallbackCache is null)
        {
            throw new ArgumentNullException(nameof(fallbackCache));
        }

        _cache = cache;
        _fallbackCache = fallbackCache;
    }

    public async Task<T> GetAsync<T>(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        // A miss is detected by null; for a non-nullable value type T the result is never null, so
        // the fallback is only consulted for reference and nullable types.
        var value = await _cache.GetAsync<T>(key).ConfigureAwait(false);
        if (value is null)
        {
            value = await _fallbackCache.GetAsync<T>(key).ConfigureAwait(false);
            if (value != null)
            {
                // A fallback hit is copied into the primary only when the fallback reports an
                // expiration; without one, the value is still returned but not promoted.
                var absoluteExpiration = await _fallbackCache.GetAbsoluteExpirationAsync(key).ConfigureAwait(false);
                if (absoluteExpiration != null)
                {
                    // Remaining lifetime: an entry expiring 600 seconds from now is copied with a
                    // 600-second TimeSpan, so both layers lapse together.
                    var expirationTime = absoluteExpiration.Value - DateTimeOffset.UtcNow;
                    var eTag = await _fallbackCache.GetETagAsync(key).ConfigureAwait(false);
                    await _cache.SetAsync(key, value, expirationTime, eTag).ConfigureAwait(false);
                }
            }
        }

        return value;
    }

    public async Task<T> GetEvenExpiredAsync<T>(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        // Same flow as GetAsync, but neither layer filters out expired entries.
        var value = await _cache.GetEvenExpiredAsync<T>(key).ConfigureAwait(false);
        if (value is null)
        {
            value = await _fallbackCache.GetEvenExpiredAsync<T>(key).ConfigureAwait(false);
            if (value != null)
            {
                var absoluteExpiration = await _fallbackCache.GetAbsoluteExpirationAsync(key).ConfigureAwait(false);
                if (absoluteExpiration != null)
                {
                    // For an already expired fallback entry this difference is negative, and that
                    // negative lifetime is what the primary receives.
                    var expirationTime = absoluteExpiration.Value - DateTimeOffset.UtcNow;
                    var eTag = await _fallbackCache.GetETagAsync(key).ConfigureAwait(false);
                    await _cache.SetAsync(key, value, expirationTime, eTag).ConfigureAwait(false);
                }
            }
        }

        return value;
    }

    public async Task<DateTimeOffset?> GetAbsoluteExpirationAsync(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        // The first layer that reports an expiration wins; null only when neither does.
        var absoluteExpiration = await _cache.GetAbsoluteExpirationAsync(key).ConfigureAwait(false);
        if (absoluteExpiration is null)
        {
            absoluteExpiration = await _fallbackCache.GetAbsoluteExpirationAsync(key).ConfigureAwait(false);
        }

        return absoluteExpiration;
    }

    public async Task<string> GetETagAsync(string key)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        var eTag = await _cache.GetETagAsync(key).ConfigureAwait(false);
        // An empty ETag counts as absent, which matters because FileCache returns an empty string
        // rather than null when no ETag is stored.
        if (string.IsNullOrEmpty(eTag))
        {
            eTag = await _fallbackCache.GetETagAsync(key).ConfigureAwait(false);
        }

        return eTag;
    }

    public async Task SetAsync<T>(string key, T value, TimeSpan expirationTime, string eTag = null)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        // Both writes start before either is awaited; the returned task fails if either layer's
        // write fails.
        await Task.WhenAll(
            _cache.SetAsync(key, value, expirationTime, eTag),
            _fallbackCache.SetAsync(key, value, expirationTime, eTag))
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Runs synchronously, clearing the primary before the fallback.
    /// </summary>
    public void RemoveAll()
    {
        _cache.RemoveAll();
        _fallbackCache.RemoveAll();
    }
}
