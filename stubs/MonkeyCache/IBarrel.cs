// Stand-in for MonkeyCache.IBarrel: only the members the project calls.
using System;
using System.Collections.Generic;

namespace MonkeyCache
{
    public interface IBarrel
    {
        void Add<T>(string key, T data, TimeSpan expireIn, string eTag = null);

        T Get<T>(string key);

        bool IsExpired(string key);

        DateTime? GetExpiration(string key);

        string GetETag(string key);

        /// <summary>
        /// MonkeyCache gives state the default CacheState.Active; this one has none.
        /// </summary>
        IEnumerable<string> GetKeys(CacheState state);

        void Empty(params string[] key);

        void EmptyAll();
    }
}
