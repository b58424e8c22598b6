/*
 * Asynchronous menu fetches that take a tag string, either for one restaurant by numeric id or for
 * the core menu.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Menu;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IMenuMobileApi
    {
        Task<IMenuResult> GetMenuAsync(long restarauntId, string tag, CancellationToken cancellationToken = default(CancellationToken));

        Task<IMenuResult> GetCoreMenuAsync(string tag, CancellationToken cancellationToken = default(CancellationToken));
    }
}
