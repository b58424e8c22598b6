/*
 * Adapts the framework authentication service to this app's backend. The base class receives the
 * logger factory and both the session and user-context containers. This subclass supplies only the
 * remote logout step, and the base decides when to call it.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Platform.Client.Services;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Services.Authentication
{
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
            // Awaits the platform logout request; any exception it throws propagates to whoever
            // called this override.
            await _platformClient.PlatformService.LogoutWithHttpMessagesAsync();
        }
    }
}
