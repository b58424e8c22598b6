/*
 * Signs users in with Facebook through the backend. The framework base class drives the flow,
 * receiving the Facebook, Apple and application-context services through its constructor, and
 * calls the one override here. That override maps the Facebook credentials to the platform's
 * social sign-in model and sends them with SignInSocialAsync, the same endpoint the Apple service
 * uses. It then converts the reply to a SessionInfo and sets no onboarding flag.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Services.Authentication.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.ApplicationContext;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInFacebook
{
    /// <summary>
    /// Provides Facebook login functionality.
    /// </summary>
    public class SignInFacebookService : WelneRo.Framework.Core.Services.Authentication.SignInFacebook.SignInFacebookServiceBase<FacebookAdditionalParametersBase>, ISignInFacebookService
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Besides the logger, this is the only dependency kept in this subclass; all the others
        /// are handed to the base.
        /// </summary>
        private readonly IPlatformClient _platformClient;

        public SignInFacebookService(
            IAuthenticationService authenticationService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IDeviceInfoService deviceInfoService,
            ILoggerFactory loggerFactory,
            IFacebookService facebookService,
            IErrorResponseHandler errorResponseHandler,
            IAppleService appleService,
            IApplicationContextService applicationContextService)
            : base(
                authenticationService,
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
        }

        protected override async Task<SessionInfo> SignInFacebookAndGetSessionInfoAsync(SignInFacebookCredentials<FacebookAdditionalParametersBase> facebookSignInCredentials, CancellationToken cancellationToken)
        {
            var signInCredentials = facebookSignInCredentials.MapSignInFacebookParameters();
            // Awaited with ConfigureAwait(false), so the warning and the mapping may run off the
            // caller's synchronization context.
            var authorizationResult = await _platformClient.PlatformService.SignInSocialAsync(signInCredentials, cancellationToken).ConfigureAwait(false);

            // A non-guest result lacking User is logged and still mapped; only IsGuest being true
            // exempts a result from the warning.
            if (!authorizationResult.IsGuest && authorizationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            // Exceptions from the platform call or from the mapper are not caught here and reach
            // the base class.
            return authorizationResult.MapToSessionInfo();
        }
    }
}
