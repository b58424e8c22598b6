/*
 * Runs Facebook sign-in on the thread pool. It checks connectivity, clears Apple user data and
 * logs in to Facebook. On success it builds credentials from the Facebook user's id and token plus
 * the caller's parameters, and passes them to the subclass's server sign-in. The returned session
 * replaces the current one through a logout, then a store. The Facebook login is ended after
 * success and after most failures, and every failure that reaches the error handler comes back as
 * a thrown exception.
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
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;
using FacebookUser = WelneRo.Framework.Core.Services.Facebook.FacebookUser;

namespace WelneRo.Framework.Core.Services.Authentication.SignInFacebook
{
    public abstract class SignInFacebookServiceBase<TFacebookAdditionalParameters> : ISignInFacebookService<
        TFacebookAdditionalParameters> where TFacebookAdditionalParameters : FacebookAdditionalParametersBase
    {
        private readonly IConnectivityService _connectivityService;
        /// <summary>
        /// Logger category is the closed generic type, so each parameter type logs under its own
        /// name.
        /// </summary>
        private readonly Microsoft.Extensions.Logging.ILogger<SignInFacebookServiceBase<TFacebookAdditionalParameters>> _logger;
        private readonly IAuthenticationService _authenticationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IFacebookService _facebookService;
        private readonly IErrorResponseHandler _errorResponseHandler;
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IAppleService _appleService;
        private readonly IApplicationContextService _applicationContextService;

        public SignInFacebookServiceBase(IAuthenticationService authenticationService,
            IConnectivityService connectivityService, ISessionInfoContainer sessionInfoContainer,
            Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, IFacebookService facebookService,
            IErrorResponseHandler errorResponseHandler, IDeviceInfoService deviceInfoService, IAppleService appleService, IApplicationContextService applicationContextService)
        {
            _connectivityService = connectivityService;
            _authenticationService = authenticationService;
            _sessionInfoContainer = sessionInfoContainer;
            _logger = loggerFactory.CreateLogger<SignInFacebookServiceBase<TFacebookAdditionalParameters>>();
            _facebookService = facebookService;
            _errorResponseHandler = errorResponseHandler;
            _deviceInfoService = deviceInfoService;
            _appleService = appleService;
            _applicationContextService = applicationContextService;
        }

        /// <summary>
        /// Read after a successful login, so it reflects the account just signed in.
        /// </summary>
        private FacebookUser User => _facebookService.User;

        public async Task<bool> SignInFacebookAsync(TFacebookAdditionalParameters parameters = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            return await Task.Run(
                    async () =>
                    {
                        // Outside the try, so a connectivity failure propagates without attempting
                        // a Facebook logout.
                        _connectivityService.CheckConnection();
                        try
                        {
                            await _appleService.CleanUpUserDataAsync();

                            var loginResult = await _facebookService.LoginAsync();
                            // Both the login result and the service's logged-in state must hold;
                            // otherwise execution falls through to return false without logging
                            // out of Facebook.
                            if (loginResult && _facebookService.IsLoggedIn())
                            {
                                var credentials = new SignInFacebookCredentials<TFacebookAdditionalParameters>(
                                    User.UserId, User.Token, parameters);

                                await SignInFacebookCredentialsAsync(credentials, cancellationToken);
                                // Logs out of Facebook once the server session is stored;
                                // LogoutFacebookAsync swallows its own errors, so this cannot turn
                                // a completed sign-in into a failure.
                                await LogoutFacebookAsync();
                                return true;
                            }
                        }
                        catch (ValidationException)
                        {
                            // Throw validation exception to the caller
                            throw;
                        }
                        catch
                        {
                            // Any failure other than a validation error ends the Facebook login
                            // before rethrowing; a ValidationException skips this and reaches the
                            // caller as thrown.
                            await LogoutFacebookAsync();
                            throw;
                        }

                        return false;
                    })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Never throws: a logout failure is only logged.
        /// </summary>
        public async Task LogoutFacebookAsync()
        {
            try
            {
                await _facebookService.LogoutAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.FormatForLog("Failed to logout from facebook service"));
            }
        }

        private async Task SignInFacebookCredentialsAsync(
            SignInFacebookCredentials<TFacebookAdditionalParameters> signInfacebookCredentials,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Rejects null credentials before any device or server call.
            Guard.NotNull(signInfacebookCredentials, nameof(signInfacebookCredentials));

            try
            {
                var deviceId = await _deviceInfoService.GetDeviceGuidAsync().ConfigureAwait(false);
                // The device GUID overwrites whatever DeviceId the credentials carried.
                signInfacebookCredentials.DeviceId = deviceId;

                var signInResult =
                    await SignInFacebookAndGetSessionInfoAsync(signInfacebookCredentials, cancellationToken)
                        .ConfigureAwait(false);

                // Marked only after the subclass returned a session; if that call throws, the flag
                // stays unchanged.
                _applicationContextService.SetIsOnboardingPassed(true);
                await HandleFacebookAuthenticationResultAsync(signInResult).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation passes through untouched instead of being mapped by the error
                // handler.
                throw;
            }
            catch (Exception exception)
            {
                // HandleErrorSignFacebook throws in its base form, so the sign-in flow stops here.
                // If an override returns without throwing, SignInFacebookAsync goes on to log out
                // of Facebook and return true.
                HandleErrorSignFacebook(exception);
            }
        }

        private async Task HandleFacebookAuthenticationResultAsync(SessionInfo signInResult)
        {
            await Task.Run(
                    async () =>
                    {
                        // The current session is logged out before the new one is stored, so the
                        // new session is saved after the previous one has been ended.
                        await _authenticationService.LogoutAsync(false).ConfigureAwait(false);

                        await _sessionInfoContainer.SetSessionInfoAsync(signInResult).ConfigureAwait(false);
                    })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Implemented by subclasses to call the server with the credentials and return the
        /// resulting session.
        /// </summary>
        protected abstract Task<SessionInfo> SignInFacebookAndGetSessionInfoAsync(
            SignInFacebookCredentials<TFacebookAdditionalParameters> facebookSignInCredentials,
            CancellationToken cancellationToken);

        protected virtual void HandleErrorSignFacebook(Exception exception,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The response handler may map the exception to another one. If it declines, the
            // original is logged and wrapped in an AuthenticationException carrying the localized
            // failure text.
            if (!_errorResponseHandler.TryHandle(exception, out var throwException, cancellationToken))
            {
                _logger.LogError(exception, exception.FormatForLog("Login Social failed"));
                throwException = new AuthenticationException(
                    Strings.Exception_AuthenticationFailed, exception);
            }
            else
            {
                _logger.LogError(throwException, throwException.FormatForLog("Login Social failed"));
            }

            // Throwing through ExceptionDispatchInfo keeps the chosen exception's existing stack
            // trace.
            ExceptionDispatchInfo.Capture(throwException).Throw();
        }
    }
}
