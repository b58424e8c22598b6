/*
 * Builds caches for one application id. CreateMemoryAndFileCache pairs a new MemoryCache as the
 * primary layer with a FileCache for the given region as the fallback, behind a CompositeCache.
 * The constructor validates and keeps its three dependencies. Each call to
 * CreateMemoryAndFileCache constructs new layer instances rather than reusing earlier ones.
 */
using System;
using WelneRo.Framework.Encryption;

namespace WelneRo.Framework.Cache;

public sealed class CacheFactory : ICacheFactory
{
    private readonly string _applicationId;
    private readonly IValueEncryptor _valueEncryptor;
    private readonly IEncryptionKeyProvider _encryptionKeyProvider;

    public CacheFactory(
        string applicationId,
        IValueEncryptor valueEncryptor,
        IEncryptionKeyProvider encryptionKeyProvider)
    {
        if (applicationId == null)
        {
            throw new ArgumentNullException(nameof(applicationId));
        }

        // Reached only for an empty string, since null was rejected above.
        if (string.IsNullOrEmpty(applicationId))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(applicationId));
        }

        if (valueEncryptor == null)
        {
            throw new ArgumentNullException(nameof(valueEncryptor));
        }

        if (encryptionKeyProvider == null)
        {
            throw new ArgumentNullException(nameof(encryptionKeyProvider));
        }

        _applicationId = applicationId;
        _valueEncryptor = valueEncryptor;
        _encryptionKeyProvider = encryptionKeyProvider;
    }

    public ICache CreateMemoryAndFileCache(string region)
    {
        if (region == null)
        {
            throw new ArgumentNullException(nameof(region));
        }

        if (string.IsNullOrEmpty(region))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(region));
        }

        var inMemoryCache = new MemoryCache();
        // Constructing a FileCache also sets the static Barrel.ApplicationId to this factory's
        // application id.
        var fileCache = new FileCache(_applicationId, region);

        // Argument order sets the roles: memory is read first, and the file cache is consulted
        // only on a memory miss.
        return new CompositeCache(inMemoryCache, fileCache);
    }
}
