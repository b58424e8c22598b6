/*
 * A contract pairing a synchronous match test with async handling of the same link.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.DeepLinks
{
    public interface IDeepLinkHandler
    {
        bool CanHandle(FrameworkDeepLink deepLink);
        Task<bool> TryHandleAsync(FrameworkDeepLink deepLink);
    }
}
