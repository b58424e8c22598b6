/*
 * Runs an Apple sign-in on a thread-pool task. It checks connectivity, obtains the Apple user and
 * builds credentials with the device id. It then passes them to the subclass's server call and
 * installs the returned session. SignInAsync and CompleteSignUpAsync both end in
 * HandleAuthenticationResultAsync, which marks onboarding as passed, logs out and stores the new
 * session, in that order. Other failures go through HandleErrorSignApple, whose base version
 * always throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Authentication.SignInApple
{
    /// <summary>
    /// Apple sign-in template. Subclasses supply only the server calls. This base runs the Apple
    /// login, stores the app session and maps failures; a social sign-up the server left
    /// unfinished is completed through CompleteSignUpAsync.
    /// </summary>
    public abstract class SignInAppleServiceBase<TAppleAdditionalParameters> : ISignInAppleService<TAppleAdditionalParameters>
        where TAppleAdditionalParameters : AppleAdditionalParametersBase
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IConnectivityService _connectivityService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly ILogger<SignInAppleServiceBase<TAppleAdditionalParameters>> _logger;
        private readonly IAppleService _appleService;
        private readonly IErrorResponseHandler _errorResponseHandler;
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IApplicationContextService _applicationContextService;

        public SignInAppleServiceBase(IAuthenticationService authenticationService,
            IConnectivityService connectivityService, ISessionInfoContainer sessionInfoContainer,
            ILoggerFactory loggerFactory, IAppleService appleService, IErrorResponseHandler errorResponseHandler,
            IDeviceInfoService deviceInfoService, IApplicationContextService applicationContextService)
        {
            _authenticationService = authenticationService;
            _connectivityService = connectivityService;
            _sessionInfoContainer = sessionInfoContainer;
            _logger = loggerFactory.CreateLogger<SignInAppleServiceBase<TAppleAdditionalParameters>>();
            _appleService = appleService;
            _errorResponseHandler = errorResponseHandler;
            _deviceInfoService = deviceInfoService;
            _applicationContextService = applicationContextService;
        }

        /// <summary>
        /// Reads through to the Apple service on each access rather than keeping a copy.
        /// </summary>
        public AppleUser User => _appleService.User;

        public async Task<bool> SignInAsync(TAppleAdditionalParameters parameters = null, CancellationToken cancellationToken = default)
        {
            return await Task.Run(
                    async () =>
                    {
                        // Called outside the try, so anything it throws reaches the caller
                        // directly, without Apple cleanup or error mapping.
                        _connectivityService.CheckConnection();
                        try
                        {
                            var loginResult = await _appleService.SignInAsync();
                            // Cancellation is first checked only once the Apple login has
                            // finished. The token is then passed on to the server call.
                            cancellationToken.ThrowIfCancellationRequested();
                            // A declined login, or one that yields no user, returns false without
                            // throwing and without touching the stored session.
                            if (!loginResult || User == null)
                            {
                                return false;
                            }

                            var userInfo = new SocialSignInUserInfo { FirstName = User.FirstName, LastName = User.LastName };
                            var credentials = new SignInAppleCredentials<TAppleAdditionalParameters>(
                                User.UserId, User.AuthorizationCode, User.Email, userInfo, parameters);
                            // The device id is set after construction, so the credentials carry it
                            // by the time the server call sees them.
                            credentials.DeviceId = await _deviceInfoService.GetDeviceGuidAsync().ConfigureAwait(false);

                            var signInResult = await SignInAppleAndGetSessionInfoAsync(credentials, cancellationToken).ConfigureAwait(false);
                            await HandleAuthenticationResultAsync(signInResult).ConfigureAwait(false);
                            return true;
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (ValidationException)
                        {
                            // The caller reads an unfinished social sign-up from it.
                            throw;
                        }
                        catch (Exception exception)
                        {
                            // Apple user data is cleaned up only on this path. Cancellation and
                            // ValidationException skip it.
                            await _appleService.CleanUpUserDataAsync();
                            HandleErrorSignApple(exception, cancellationToken);
                            // Reached only if an override of HandleErrorSignApple returns instead
                            // of throwing.
                            return false;
                        }
                    })
                .ConfigureAwait(false);
        }

        public async Task CompleteSignUpAsync(string socialSignInAccessToken, SocialSignInParameters socialSignInParameters,
            CancellationToken cancellationToken = default)
        {
            await Task.Run(
                    async () =>
                    {
                        // The guard runs inside Task.Run, so whatever it throws comes out of the
                        // awaited task.
                        Guard.NotNull(socialSignInParameters, nameof(socialSignInParameters));

                        _connectivityService.CheckConnection();

                        try
                        {
                            var signUpResult = await CompleteSocialSingUpAndGetSessionInfoAsync(
                                socialSignInAccessToken, socialSignInParameters, cancellationToken).ConfigureAwait(false);
                            // Checked after the server call returns and before the session is
                            // swapped. A cancellation here leaves the stored session unchanged
                            // even if the server completed the sign-up.
                            cancellationToken.ThrowIfCancellationRequested();
                            await HandleAuthenticationResultAsync(signUpResult).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception exception)
                        {
                            // Unlike SignInAsync, there is no Apple cleanup and no
                            // ValidationException pass-through. Every failure other than
                            // cancellation goes to the error handler.
                            HandleErrorSignApple(exception, cancellationToken);
                        }
                    })
                .ConfigureAwait(false);
        }

        private async Task HandleAuthenticationResultAsync(SessionInfo sessionInfo)
        {
            // Onboarding is marked first, so it stays set even if logout or storing fails. Logout
            // runs before the new session is stored, so it cannot affect the new session.
            _applicationContextService.SetIsOnboardingPassed(true);
            await _authenticationService.LogoutAsync(false).ConfigureAwait(false);
            await _sessionInfoContainer.SetSessionInfoAsync(sessionInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// Subclass server call that exchanges Apple credentials for an app session. Its
        /// exceptions, other than cancellation and ValidationException, are mapped by
        /// HandleErrorSignApple.
        /// </summary>
        protected abstract Task<SessionInfo> SignInAppleAndGetSessionInfoAsync(
            SignInAppleCredentials<TAppleAdditionalParameters> appleSignInCredentials,
            CancellationToken cancellationToken);

        /// <summary>
        /// Subclass call that finishes a social sign-up the server left open. Its exceptions, other
        /// than cancellation, go through HandleErrorSignApple.
        /// </summary>
        protected abstract Task<SessionInfo> CompleteSocialSingUpAndGetSessionInfoAsync(
            string socialSignInAccessToken,
            SocialSignInParameters socialSignInParameters,
            CancellationToken cancellationToken);

        /// <summary>
        /// A server error the handler recognises is rethrown as the handler returns it; anything else
        /// becomes AuthenticationException with the authentication-failed message.
        /// </summary>
        protected virtual void HandleErrorSignApple(Exception exception, CancellationToken cancellationToken = default)
        {
            if (!_errorResponseHandler.TryHandle(exception, out var throwException, cancellationToken))
            {
                // The original exception is logged before it is wrapped, so its details stay in
                // the log and as InnerException.
                _logger.LogError(exception, exception.FormatForLog("Login Social failed"));
                throwException = new AuthenticationException(Strings.Exception_AuthenticationFailed, exception);
            }
            else
            {
                _logger.LogError(throwException, throwException.FormatForLog("Login Social failed"));
            }

            // ExceptionDispatchInfo keeps the original stack trace of a handler-supplied
            // exception. The method never returns normally.
            ExceptionDispatchInfo.Capture(throwException).Throw();
        }
    }
}
