/*
 * Signs in as a guest through the backend. The framework base calls the override, which requests a
 * guest session with no credentials, maps the reply to a SessionInfo and marks onboarding as
 * passed. Unlike the other sign-in overrides in this folder, it takes no cancellation token, so
 * the platform call cannot be cancelled from here.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Services.Authentication.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInGuest
{
    /// <summary>
    /// Provides login in as a guest user.
    /// </summary>
    public class SignInGuestService : WelneRo.Framework.Core.Services.Authentication.SignInGuest.SignInGuestServiceBase
    {
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;
        private readonly IApplicationContextService _applicationContextService;

        public SignInGuestService(
            IAuthenticationService authenticationService,
            IApplicationContextService applicationContextService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
            : base(
                authenticationService,
                connectivityService,
                sessionInfoContainer,
                errorResponseHandler,
                loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<SignInGuestService>();
            _platformClient = platformClient;
            _applicationContextService = applicationContextService;
        }

        protected override async Task<SessionInfo> SignInGuestAndGetSessionInfo()
        {
            var authorizationResult = await _platformClient.PlatformService.SignInGuestAsync().ConfigureAwait(false);

            // The warning fires only when the backend reports IsGuest false and no User; a result
            // flagged as guest skips it whatever User holds.
            if (!authorizationResult.IsGuest && authorizationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            var sessionInfo = authorizationResult.MapToSessionInfo();
            
            // Runs after mapping, so a failure in the call or the mapper leaves the onboarding
            // flag untouched. On success a guest is treated as past onboarding, the same as after
            // a credentials sign-in.
            _applicationContextService.SetIsOnboardingPassed(true);
            
            return sessionInfo;
        }
    }
}
