/*
 * Signs users in with credentials against the backend. The framework base runs the flow and calls
 * the single override, which maps the credentials to the platform's sign-in model, sends them with
 * SignInAsync and maps the reply to a SessionInfo. After a successful call it marks onboarding as
 * passed in the application context. If SignInAsync throws, that step is skipped.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Services.Authentication.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInCredentials
{
    /// <summary>
    /// Provides login functionality via credentials.
    /// </summary>
    public class SignInCredentialsService : WelneRo.Framework.Core.Services.Authentication.SignInCredentials.SignInCredentialsServiceBase<SignInCredentialsBase>, ISignInCredentialsService
    {
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;
        /// <summary>
        /// Kept here because it is not handed to the base constructor; in this class it is used
        /// only to set the onboarding flag.
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        public SignInCredentialsService(
            IAuthenticationService authenticationService,
            IApplicationContextService applicationContextService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IDeviceInfoService deviceInfoService,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
            : base(
                authenticationService,
                connectivityService,
                sessionInfoContainer,
                deviceInfoService,
                errorResponseHandler,
                loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<SignInCredentialsService>();
            _platformClient = platformClient;
            _applicationContextService = applicationContextService;
        }

        protected override async Task<SessionInfo> SignInCredentialsAndGetSessionInfo(SignInCredentialsBase signInCredentials, CancellationToken cancellationToken = default)
        {
            var platformSignInData = signInCredentials.MapSignInParameters();
            // Because of ConfigureAwait(false), the code after this may resume on a pool thread,
            // so the onboarding update below is not guaranteed to run on the caller's context.
            var authorizationResult = await _platformClient.PlatformService.SignInAsync(platformSignInData, cancellationToken).ConfigureAwait(false);

            // This is only a log entry; a non-guest result with no user still goes on to mapping
            // and to the onboarding flag.
            if (!authorizationResult.IsGuest && authorizationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            var sessionInfo = authorizationResult.MapToSessionInfo();
            
            // Set after mapping, so if MapToSessionInfo throws, the flag stays unchanged.
            _applicationContextService.SetIsOnboardingPassed(true);

            return sessionInfo;
        }
    }
}
