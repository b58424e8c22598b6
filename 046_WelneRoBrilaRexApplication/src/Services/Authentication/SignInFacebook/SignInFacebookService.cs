/*
 * Supplies the platform call behind Facebook sign-in for a base service that owns the rest of the
 * flow, including the Facebook and Apple services passed to it. The override maps the Facebook
 * credentials to social sign-in parameters and sends them to the same platform social sign-in
 * endpoint that Apple sign-in uses. It logs a warning when a non-guest result has no user and
 * returns the result as a SessionInfo.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Application.Services.Authentication.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Application.Services.Authentication.SignInFacebook
{
    public class SignInFacebookService : SignInFacebookServiceBase<FacebookAdditionalParametersBase>, ISignInFacebookService
    {
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;
        private readonly IDeviceInfoService _deviceInfoService;

        /// <summary>
        /// Most dependencies go straight to the base; the logger is created for this type, and the
        /// platform client is kept for the sign-in call.
        /// </summary>
        public SignInFacebookService(IAuthenticationService authenticationService, 
            IConnectivityService connectivityService, 
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IDeviceInfoService deviceInfoService,
            ILoggerFactory loggerFactory,
            IFacebookService facebookService,
            IErrorResponseHandler errorResponseHandler, 
            IAppleService appleService,
            IApplicationContextService applicationContextService)
            : base(authenticationService, 
                connectivityService, 
                sessionInfoContainer, 
                loggerFactory, 
                facebookService,
                errorResponseHandler,
                deviceInfoService,
                appleService,
                applicationContextService)
        {
            _logger = loggerFactory.CreateLogger<SignInFacebookService>();
            _platformClient = platformClient;
            _deviceInfoService = deviceInfoService;
            
        }

        protected override async Task<SessionInfo> SignInFacebookAndGetSessionInfoAsync(SignInFacebookCredentials<FacebookAdditionalParametersBase> facebookSignInCredentials, CancellationToken cancellationToken)
        {
            // ConfigureAwait(false) means the remaining lines may run on a thread-pool thread
            // rather than in the caller's context.
            var authenticationResult = await _platformClient.PlatformService.SignInSocialAsync(facebookSignInCredentials.MapSignInFacebookParameters(),
                cancellationToken).ConfigureAwait(false);

            // Guest results without a user are not logged; a missing user on a non-guest result
            // only triggers a warning, and the session is still returned.
            if (!authenticationResult.IsGuest && authenticationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            return authenticationResult.ToSessionInfo();
        }
    }
}
