/*
 * Supplies the platform-specific step of logout. The base authentication service drives the logout
 * flow and calls LogoutCallAsync, which here only sends the platform's logout request.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Platform.Client.Services;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Application.Services.Authentication
{
    /// <summary>
    /// Adds the platform's logout request to the shared authentication flow, which clears the local
    /// session and user context.
    /// </summary>
    public class AuthenticationService : WelneRo.Framework.Core.Services.Authentication.AuthenticationService
    {
        private readonly IPlatformClient _platformClient;

        public AuthenticationService(
            ILoggerFactory loggerFactory,
            ISessionInfoContainer sessionInfoContainer,
            IUserContextContainer userContextContainer,
            IPlatformClient platformClient)
            : base(loggerFactory, sessionInfoContainer, userContextContainer)
        {
            _platformClient = platformClient;
        }

        protected override async Task LogoutCallAsync()
        {
            // The HTTP response is disposed as soon as the request completes and nothing in it is
            // read, so only success or an exception matters to the caller.
            using (await _platformClient.PlatformService.LogoutWithHttpMessagesAsync().ConfigureAwait(false))
            {
            }
        }
    }
}
