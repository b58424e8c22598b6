using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Maintenance;

namespace WelneRo.Framework.Core.Services.Authentication.TokenRefresh
{
    /// <summary>
    ///     Component that handles refreshing user session.
    ///     <para/>
    ///     Automatic token request should not be processed for APIs, which require user credentials to work.
    ///     Requests to such APIs should not be implemented in the Domain Layer which contains refreshing logic.
    ///     The registration should be implemented with <see cref="InvokeRefreshTokenAsync"/> of this interface.
    /// </summary>
    public interface IRefreshTokenInvoker
    {
        /// <summary>
        ///     Refreshes the authentication tokens in order to prolong the user session.
        ///     Lock step handling should be done at the level of <see cref="ITokenRefreshStrategy"/>.<see cref="ITokenRefreshStrategy.TryRefreshSessionAsync"/>.
        /// </summary>
        /// <exception cref="MaintenanceException">if api is in maintenance mode.</exception>
        Task<IAuthenticationResult> InvokeRefreshTokenAsync();
    }
}
