/*
 * Supplies the platform call behind guest sign-in. The framework base class runs the surrounding
 * flow and asks this override for a SessionInfo, which it builds from the platform's guest sign-in
 * result.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Application.Services.Authentication
{
    /// <summary>
    /// Signs in as a guest; guests skip onboarding, so it is marked as passed.
    /// </summary>
    public class SignInGuestService : WelneRo.Framework.Core.Services.Authentication.SignInGuest.SignInGuestServiceBase
    {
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
            : base(authenticationService, connectivityService, sessionInfoContainer, errorResponseHandler, loggerFactory)
        {
            _platformClient = platformClient;
            _applicationContextService = applicationContextService;
        }

        protected override async Task<SessionInfo> SignInGuestAndGetSessionInfo()
        {
            // If the platform call throws, the method exits before the onboarding flag is touched,
            // so a failed guest sign-in leaves the stored onboarding state as it was.
            var authenticationResult = await _platformClient.PlatformService.SignInGuestAsync().ConfigureAwait(false);
            var sessionInfo = authenticationResult.ToSessionInfo();

            // Set after the session is built and before it is returned, so the flag is already
            // true when the base class receives the session.
            _applicationContextService.SetIsOnboardingPassed(isOnboardingPassed: true);

            return sessionInfo;
        }
    }
}
