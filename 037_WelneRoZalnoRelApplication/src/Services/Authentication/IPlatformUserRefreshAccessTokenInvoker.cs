/*
 * Performs one access-token refresh and returns the platform authentication result.
 */
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public interface IPlatformUserRefreshAccessTokenInvoker
    {
        Task<IAuthenticationResult> InvokeAsync();
    }
}
