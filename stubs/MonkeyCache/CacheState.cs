// Stand-in for MonkeyCache.CacheState: which entries GetKeys returns (the project asks for all).
namespace MonkeyCache
{
    public enum CacheState
    {
        All,
    }
}
