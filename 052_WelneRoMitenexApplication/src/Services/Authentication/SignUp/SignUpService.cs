/*
 * Registers a new account with the backend. The framework base calls the override with
 * registration data, which is mapped to the platform sign-up model and sent with SignUpAsync; the
 * reply is then mapped to a SessionInfo. The new session is flagged as not having passed
 * onboarding, the opposite of what the credentials and guest services set. So the onboarding state
 * after sign-up depends on which of these services ran last.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Services.Authentication.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignUp
{
    /// <summary>
    /// Provides registration functionality via email and password.
    /// </summary>
    public class SignUpService : WelneRo.Framework.Core.Services.Authentication.SignUp.SignUpServiceBase<SignUpParametersBase>, ISignUpService
    {
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;
        private readonly IApplicationContextService _applicationContextService;

        public SignUpService(
            IAuthenticationService authenticationService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IApplicationContextService applicationContextService,
            IPlatformClient platformClient,
            ILoggerFactory loggerFactory,
            IErrorResponseHandler errorResponseHandler,
            IDeviceInfoService deviceInfoService)
            : base(
                authenticationService,
                connectivityService,
                sessionInfoContainer,
                loggerFactory,
                errorResponseHandler,
                deviceInfoService)
        {
            _logger = loggerFactory.CreateLogger<SignUpService>();
            _platformClient = platformClient;
            _applicationContextService = applicationContextService;
        }

        protected override async Task<SessionInfo> SignUpAndGetSessionInfo(SignUpParametersBase userRegistrationData, CancellationToken cancellationToken = default)
        {
            var platformSignUpData = userRegistrationData.MapSignUpParameters();
            // Awaited with ConfigureAwait(false), so the logging, mapping and flag update below
            // may run off the caller's synchronization context.
            var authorizationResult = await _platformClient.PlatformService.SignUpAsync(platformSignUpData, cancellationToken).ConfigureAwait(false);

            // This is only logged; registration still completes, and the result is mapped even if
            // the backend omits the user.
            if (!authorizationResult.IsGuest && authorizationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            var sessionInfo = authorizationResult.MapToSessionInfo();
            
            // Sets the flag to false: a device that earlier signed in as a guest (flag true) has
            // it reset to false after signing up. This step is skipped entirely if the call or the
            // mapping throws.
            _applicationContextService.SetIsOnboardingPassed(false);

            return sessionInfo;
        }
    }
}
