/*
 * The write side of a handler registry, exposing only the adding of handlers.
 */
namespace WelneRo.Framework.DeepLinks
{
    public interface IDeepLinkHandlerRegistry<in TDeepLinkHandler>
        where TDeepLinkHandler : IDeepLinkHandler
    {
        void Add(TDeepLinkHandler deepLinkHandler);
    }
}
