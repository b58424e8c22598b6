/*
 * Abstracts creation of an ICache for a given region name.
 */
namespace WelneRo.Framework.Cache
{
    public interface ICacheFactory
    {
        ICache CreateMemoryAndFileCache(string region);
    }
}
