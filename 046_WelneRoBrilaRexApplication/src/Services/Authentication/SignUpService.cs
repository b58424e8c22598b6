/*
 * Supplies the platform call behind email sign-up. The framework base class runs the surrounding
 * flow and calls SignUpAndGetSessionInfo with the registration data. This class maps that data to
 * the platform's request, sends it and converts the result into a SessionInfo. It then resets the
 * onboarding flag so that the new account goes through onboarding.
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
using WelneRo.BrilaRex.Application.Services.Authentication.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Application.Services.Authentication
{
    /// <summary>
    /// Registers with email and password and signs the new account in; new accounts still go
    /// through onboarding.
    /// </summary>
    public class SignUpService : SignUpServiceBase<SignUpParametersBase>, ISignUpService
    {
        /// <summary>
        /// Logger for this class only; the base class receives the logger factory separately.
        /// </summary>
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
            : base(authenticationService, connectivityService, sessionInfoContainer, loggerFactory, errorResponseHandler, deviceInfoService)
        {
            _logger = loggerFactory.CreateLogger<SignUpService>();
            _platformClient = platformClient;
            _applicationContextService = applicationContextService;
        }

        protected override async Task<SessionInfo> SignUpAndGetSessionInfo(SignUpParametersBase userRegistrationData, CancellationToken cancellationToken = default)
        {
            // The cancellation token reaches only the platform request; the mapping and the flag
            // update after it run without checking the token.
            var authenticationResult = await _platformClient.PlatformService
                .SignUpAsync(userRegistrationData.MapSignUpParameters(), cancellationToken).ConfigureAwait(false);

            // A guest result may lack a user, so only a non-guest result without one is logged. In
            // either case the method goes on and builds the session from what it received.
            if (!authenticationResult.IsGuest && authenticationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            var sessionInfo = authenticationResult.ToSessionInfo();
            // Skipped when the request or the mapping throws, so a failed sign-up leaves the
            // onboarding state unchanged.
            _applicationContextService.SetIsOnboardingPassed(isOnboardingPassed: false);

            return sessionInfo;
        }
    }
}
