/*
 * Two ways to find the handler that accepts a link: one returns the concrete handler type, the
 * other the base interface.
 */
namespace WelneRo.Framework.DeepLinks
{
    public interface IDeepLinkHandlerLookup<out TDeepLinkHandler>
        where TDeepLinkHandler : IDeepLinkHandler
    {
        TDeepLinkHandler FindDeepLinkHandler(FrameworkDeepLink deepLink);
    }

    public interface IDeepLinkHandlerLookup
    {
        IDeepLinkHandler FindDeepLinkHandler(FrameworkDeepLink deepLink);
    }
}
