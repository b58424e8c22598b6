/*
 * Refreshes the session token by calling the Platform refresh endpoint through an injected client
 * and hands back the result unchanged, logging a warning when a non-guest result carries no user
 * profile.
 */
using WelneRo.Framework.Core.Services.Authentication.TokenRefresh;
using WelneRo.Framework.Logging;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Application.Services.Authentication.RefreshTokenInvoker
{
    /// <inheritdoc />
    public class RefreshTokenInvoker : IRefreshTokenInvoker
    {
        private readonly IPlatformClient _platformClient;
        /// <summary>
        /// One logger per instance, taken from the framework-wide logger factory.
        /// </summary>
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<RefreshTokenInvoker>();

        /// Initializes a new instance of <see cref="RefreshTokenInvoker"/> class.
        public RefreshTokenInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        /// <inheritdoc />
        public async Task<IAuthenticationResult> InvokeRefreshTokenAsync()
        {
            // Nothing is caught here, so any exception from the call reaches the caller.
            var authenticationResult = await _platformClient.PlatformService.RefreshAsync();

            // This is only a warning: the result is still returned, so callers must handle a null
            // User.
            if (authenticationResult.IsGuest == false && authenticationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            return authenticationResult;
        }
    }
}
