/*
 * Fetches the core menu from the framework client's menu service and wraps it in a MenuResult with
 * the shared cache expiration time; a Not Modified response becomes a no-update result instead of
 * an error.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;

    using WelneRo.Framework.Client.Services.Platform.Menu;
    using WelneRo.Framework.Core.AppConstants;
    using WelneRo.Framework.Core.Services.Menu;

    using Microsoft.Rest;

    public class GetCoreMenuFrameworkInvoker : IGetCoreMenuPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public GetCoreMenuFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            this._frameworkClient = frameworkClient;
        }

        public async Task<MenuResult> GetCoreMenuAsync(GetCoreMenuRequest request, CancellationToken token = default)
        {
            try
            {
                // The request's tag is sent to the service; ConfigureAwait(false) lets the
                // continuation run without the captured context.
                var serviceResult = await this._frameworkClient.MenuService.GetCoreMenuAsync(request.Tag).ConfigureAwait(false);
                return MenuResult.CreateNewMenuResult(new Menu(serviceResult.Items.Select(menuItems => MenuItemMapper.ToFramework(menuItems))), serviceResult.Tag, Constants.Cache.MenuExpirationTime);
            }
            catch (HttpOperationException e) when (e.Response.StatusCode == HttpStatusCode.NotModified)
            {
                // The filter catches only HTTP 304, so any other status or exception still reaches
                // the caller; this result is built from the cache expiration alone, with no menu.
                return MenuResult.CreateNoUpdateMenuResult(Constants.Cache.MenuExpirationTime);
            }
        }
    }
}
