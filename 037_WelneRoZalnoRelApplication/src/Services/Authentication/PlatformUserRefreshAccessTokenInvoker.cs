/*
 * Adapts the platform users service's refresh call to the invoker interface that the refresh
 * strategy depends on; InvokeAsync returns the service's result unchanged.
 */
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class PlatformUserRefreshAccessTokenInvoker : IPlatformUserRefreshAccessTokenInvoker
    {
        private readonly IPlatformClient _platformClient;

        public PlatformUserRefreshAccessTokenInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<IAuthenticationResult> InvokeAsync() =>
            await _platformClient.UsersService.RefreshAsync();
    }
}
