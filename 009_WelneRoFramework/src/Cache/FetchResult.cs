/*
 * Immutable result of a fetch: the value, how long it may be cached and the ETag to store with it;
 * GetOrFetchAsync passes all three to ICache.SetAsync.
 */
using System;
using FlexiMvvm;

namespace WelneRo.Framework.Cache;

public sealed class FetchResult<T>
{
    public FetchResult(T value, TimeSpan expirationTime, string eTag = null)
    {
        Value = value;
        ExpirationTime = expirationTime;
        ETag = StringExtensions.SelfOrEmpty(eTag);
    }

    public T Value { get; }

    public TimeSpan ExpirationTime { get; }

    public string ETag { get; }
}
