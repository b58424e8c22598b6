/*
 * Fetches one restaurant's menu by id from the framework client's menu service, maps its items to
 * framework menu items and returns them with the tag the service sent back; a 304 response yields
 * a no-update result.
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

    public class GetMenuFrameworkInvoker : IGetMenuPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public GetMenuFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            this._frameworkClient = frameworkClient;
        }

        public async Task<MenuResult> GetMenuAsync(GetMenuRequest request, CancellationToken token = default)
        {
            try
            {
                var serviceResult = await this._frameworkClient.MenuService.GetMenuAsync(request.RestarauntId, request.Tag).ConfigureAwait(false);
                // Select is deferred, so MenuItemMapper.ToFramework maps each item only when the
                // sequence is enumerated.
                var items = serviceResult.Items.Select(menuItems => MenuItemMapper.ToFramework(menuItems));
                return MenuResult.CreateNewMenuResult(new Menu(request.RestarauntId, items), serviceResult.Tag, Constants.Cache.MenuExpirationTime);
            }
            catch (HttpOperationException e) when (e.Response.StatusCode == HttpStatusCode.NotModified)
            {
                // Reached only for HTTP 304; any other failure propagates, and this result is
                // built from the cache expiration alone.
                return MenuResult.CreateNoUpdateMenuResult(Constants.Cache.MenuExpirationTime);
            }
        }
    }
}
