/*
 * Reads a value from an ICache and, on a miss, fetches and stores it only once, using
 * double-checked locking on an AsyncReaderWriterLock. Callers share the reader lock for the first
 * lookup. A miss takes the exclusive writer lock and looks again. Only if that also misses is the
 * fetch delegate called, with the entry's stored ETag so the source can answer conditionally.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;

namespace WelneRo.Framework.Cache;

public static class CacheExtensions
{
    public static async Task<T> GetOrFetchAsync<T>(
        this ICache cache,
        string key,
        AsyncReaderWriterLock readerWriterLock,
        Func<FetchParameters, CancellationToken, Task<FetchResult<T>>> fetch,
        CancellationToken cancellationToken)
    {
        if (cache is null)
        {
            throw new ArgumentNullException(nameof(cache));
        }

        if (key is null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        // The null check above already ran, so this only rejects an empty key.
        if (string.IsNullOrEmpty(key))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(key));
        }

        if (readerWriterLock is null)
        {
            throw new ArgumentNullException(nameof(readerWriterLock));
        }

        if (fetch is null)
        {
            throw new ArgumentNullException(nameof(fetch));
        }

        T value;

        // Concurrent readers can hold this lock together; a pending writer blocks them until the
        // fetch below finishes.
        using (await readerWriterLock.ReaderLockAsync().ConfigureAwait(false))
        {
            value = await cache.GetAsync<T>(key).ConfigureAwait(false);
        }

        if (value is null)
        {
            using (await readerWriterLock.WriterLockAsync().ConfigureAwait(false))
            {
                // Another caller may have filled the entry while this one waited for the writer
                // lock; without this second lookup the fetch would run again.
                value = await cache.GetAsync<T>(key).ConfigureAwait(false);

                if (value is null)
                {
                    // An ETag can still be stored after GetAsync reports a miss, for example for
                    // an expired entry, so the fetch may receive an If-None-Match header.
                    var eTag = await cache.GetETagAsync(key).ConfigureAwait(false);
                    var fetchParameters = new FetchParameters(eTag);
                    var fetchResult = await fetch(fetchParameters, cancellationToken).ConfigureAwait(false);
                    // The value is stored with the fetch's own lifetime and ETag, so later readers
                    // hit the cache until that lifetime lapses.
                    await cache.SetAsync(key, fetchResult.Value, fetchResult.ExpirationTime, fetchResult.ETag).ConfigureAwait(false);
                    value = fetchResult.Value;
                }
            }
        }

        return value;
    }
}
