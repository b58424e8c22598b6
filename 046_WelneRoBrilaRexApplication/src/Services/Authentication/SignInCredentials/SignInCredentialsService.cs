/*
 * Supplies the platform call behind email and password sign-in for a base service that runs the
 * surrounding flow. The override maps the credentials, signs in through the platform service,
 * warns when a non-guest result lacks a user, converts the result to a SessionInfo and then
 * records onboarding as passed.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Application.Services.Authentication.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Application.Services.Authentication.SignInCredentials
{
    public class SignInCredentialsService : SignInCredentialsServiceBase<WelneRo.Framework.Core.Services.Authentication.SignInCredentials.SignInCredentialsBase>,
        ISignInCredentialsService 
    {
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;
        /// <summary>
        /// Kept here because this base constructor, unlike those of the social sign-in services, is
        /// not given the application context service.
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        public SignInCredentialsService(IAuthenticationService authenticationService,
            IApplicationContextService applicationContextService,
            IConnectivityService connectivityService, 
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IDeviceInfoService deviceInfoService, 
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory) 
            : base(authenticationService, 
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

        /// <summary>
        /// The cancellationToken defaults to none and is forwarded to SignInAsync, so the caller
        /// can cancel the request.
        /// </summary>
        protected override async Task<SessionInfo> SignInCredentialsAndGetSessionInfo(WelneRo.Framework.Core.Services.Authentication.SignInCredentials.SignInCredentialsBase signInCredentials, CancellationToken cancellationToken = default)
        {
            var authenticationResult = await _platformClient
                .PlatformService.SignInAsync(signInCredentials.MapSignInParameters(),cancellationToken).ConfigureAwait(false);

            // A guest result is not expected to carry a user, so the warning covers only the
            // non-guest case and does not stop the sign-in.
            if (!authenticationResult.IsGuest && authenticationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            var sessionInfo = authenticationResult.ToSessionInfo();
            // Set only after the sign-in and the conversion both succeed: if SignInAsync or
            // ToSessionInfo throws, the onboarding flag is left unchanged.
            _applicationContextService.SetIsOnboardingPassed(isOnboardingPassed: true);

            return sessionInfo;
        }
    }
}
