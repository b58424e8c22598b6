/*
 * Supplies the platform calls behind Apple sign-in for a base service that owns the surrounding
 * flow. One override sends mapped Apple credentials to the social sign-in endpoint and turns the
 * result into a SessionInfo. The other completes a social sign-up by sending the mapped sign-up
 * parameters, with the social access token as a bearer Authorization header. The base class
 * decides when each override runs; this class keeps only a logger and the platform client.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Application.Services.Authentication.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models; 
using AuthenticationResult = WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.AuthenticationResult;

namespace WelneRo.BrilaRex.Application.Services.Authentication.SignInApple
{
    public class SignInAppleService : SignInAppleServiceBase<AppleAdditionalParametersBase>, ISignInAppleService
    {
        private readonly ILogger _logger;
        private readonly IPlatformClient _platformClient;
        

        public SignInAppleService(IAuthenticationService authenticationService, 
            IConnectivityService connectivityService, 
            ISessionInfoContainer sessionInfoContainer,
            IPlatformClient platformClient,
            IDeviceInfoService deviceInfoService,
            ILoggerFactory loggerFactory, 
            IAppleService appleService,
            IErrorResponseHandler errorResponseHandler,
            IApplicationContextService applicationContextService)
            : base(authenticationService, 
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
            // MapSignInAppleParameters turns the credentials into the platform's social sign-in
            // parameters, and the token lets the caller cancel the request.
            var authenticationResult = await _platformClient.PlatformService
                .SignInSocialAsync(appleSignInCredentials.MapSignInAppleParameters(), cancellationToken).ConfigureAwait(false);

            // Only a non-guest result missing its user gets a warning; the session info is built
            // from the result regardless.
            if (!authenticationResult.IsGuest && authenticationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }

            return authenticationResult.ToSessionInfo();
        }

        protected override async Task<SessionInfo> CompleteSocialSingUpAndGetSessionInfoAsync(string socialSignInAccessToken,
            WelneRo.Framework.Core.Services.Authentication.SocialSignInParameters socialSignInParameters,CancellationToken cancellationToken)
        {
            // Header names map to lists of values; for a token "abc", the call carries
            // Authorization: Bearer abc, authenticating the sign-up completion with the supplied
            // social access token.
            var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>
            {
                {"Authorization", new System.Collections.Generic.List<string> {"Bearer " + socialSignInAccessToken}}
            };
            // The response wrapper is disposed when the method leaves, so Body is converted to a
            // SessionInfo before that, on the return line.
            using var authenticationResult = await _platformClient
                .PlatformService.CompleteSignUpWithHttpMessagesAsync(socialSignInParameters.ToPlatform(), 
                    headers,cancellationToken).ConfigureAwait(false);

            return authenticationResult.Body.ToSessionInfo();
        }
    }
}
