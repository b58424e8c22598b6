/*
 * Signs users in with Apple through the backend platform. The framework base runs the surrounding
 * flow and calls the two overrides here: one exchanges mapped Apple credentials for an
 * authorization result, and the other finishes a social sign-up using the access token passed in.
 * Both turn the backend reply into a SessionInfo with the shared MapToSessionInfo mapper. Unlike
 * the credentials, guest and sign-up services, neither override touches the onboarding flag.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Services.Authentication.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInApple
{
    /// <summary>
    /// Provides Apple login functionality.
    /// </summary>
    public class SignInAppleService : WelneRo.Framework.Core.Services.Authentication.SignInApple.SignInAppleServiceBase<AppleAdditionalParametersBase>, ISignInAppleService
    {
        /// <summary>
        /// The logger category is this concrete type, so the warning below is attributed to
        /// SignInAppleService rather than to the base.
        /// </summary>
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;

        public SignInAppleService(
            IAuthenticationService authenticationService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IDeviceInfoService deviceInfoService,
            ILoggerFactory loggerFactory,
            IAppleService appleService,
            IErrorResponseHandler errorResponseHandler,
            IApplicationContextService applicationContextService) 
            : base(
                authenticationService,
                connectivityService,
                sessionInfoContainer,
                loggerFactory,
                appleService,
                errorResponseHandler,
                deviceInfoService,
                applicationContextService)
        {
            _logger = loggerFactory.CreateLogger<SignInAppleService>();
            _platformClient = platformClient;
        }

        protected override async Task<SessionInfo> SignInAppleAndGetSessionInfoAsync(SignInAppleCredentials<AppleAdditionalParametersBase> appleSignInCredentials, CancellationToken cancellationToken)
        {
            var signInCredentials = appleSignInCredentials.MapSignInAppleParameters();
            // ConfigureAwait(false) means the rest of the method resumes without returning to the
            // caller's synchronization context, so nothing after it may rely on that context.
            var authorizationResult = await _platformClient.PlatformService.SignInSocialAsync(signInCredentials, cancellationToken).ConfigureAwait(false);

            // A non-guest result without User is only logged. The flow continues and still maps
            // the result, so any handling of the missing user falls to MapToSessionInfo and the
            // base class.
            if (!authorizationResult.IsGuest && authorizationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            return authorizationResult.MapToSessionInfo();
        }

        protected override async Task<SessionInfo> CompleteSocialSingUpAndGetSessionInfoAsync(string socialSignInAccessToken, Framework.Core.Services.Authentication.SocialSignInParameters socialSignInParameters, CancellationToken cancellationToken)
        {
            var platformSocialSignInParameters = socialSignInParameters.ToPlatform();
            
            // The access token is sent as an HTTP bearer header; for example, the token "t0k"
            // becomes the header "Authorization: Bearer t0k".
            var customHeaders = new Dictionary<string, List<string>> {{"Authorization", new List<string> {$"Bearer {socialSignInAccessToken}"}}};
            var authenticationResultHttpResponse = await _platformClient.PlatformService.CompleteSignInSocialWithHttpMessagesAsync(platformSocialSignInParameters, customHeaders, cancellationToken).ConfigureAwait(false);

            // The HTTP response wrapper is disposed when the block ends. Body is read and mapped
            // inside the block, so the session is built before disposal.
            using (authenticationResultHttpResponse)
            {
                var authenticationResult = authenticationResultHttpResponse.Body;
                var sessionInfo = authenticationResult.MapToSessionInfo();

                return sessionInfo;
            }
        }
    }
}
