/*
 * Signs a user in with credentials on a thread-pool task and makes the returned session current.
 * The steps run in order: guard the argument, check connectivity, stamp the device id onto the
 * caller's credentials, call the subclass's server method, log out, then store the new session.
 * Every failure apart from cancellation is routed to HandleErrorSignIn, which logs and rethrows.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Authentication.SignInCredentials
{
    /// <summary>
    /// Email and password sign-in template. Subclasses supply only the server call. This base
    /// checks connectivity, attaches the device id, replaces the stored session and maps failures.
    /// </summary>
    public abstract class SignInCredentialsServiceBase<TSignInCredentials> : ISignInCredentialsService<TSignInCredentials>
        where TSignInCredentials : SignInCredentialsBase
    {
        private readonly IConnectivityService _connectivityService;
        private readonly ILogger<SignInCredentialsServiceBase<TSignInCredentials>> _logger;
        private readonly IAuthenticationService _authenticationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IErrorResponseHandler _errorResponseHandler;

        public SignInCredentialsServiceBase(
            IAuthenticationService authenticationService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IDeviceInfoService deviceInfoService,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
        {
            _authenticationService = authenticationService;
            _connectivityService = connectivityService;
            _sessionInfoContainer = sessionInfoContainer;
            _deviceInfoService = deviceInfoService;
            _errorResponseHandler = errorResponseHandler;
            _logger = loggerFactory.CreateLogger<SignInCredentialsServiceBase<TSignInCredentials>>();
        }

        public async Task SignInCredentialsAsync(TSignInCredentials userCredentials, CancellationToken cancellationToken = default)
        {
            await Task.Run(
                    async () =>
                    {
                        // Runs inside Task.Run, so what the guard throws comes out of the awaited
                        // task. Because it sits outside the try, it is not mapped to
                        // AuthenticationException.
                        Guard.NotNull(userCredentials, nameof(userCredentials));

                        // Also outside the try, so a connectivity failure reaches the caller as
                        // thrown, without mapping or logging here.
                        _connectivityService.CheckConnection();

                        try
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            // Mutates the caller's credentials object, which keeps the device id
                            // after this call returns.
                            userCredentials.DeviceId = await _deviceInfoService.GetDeviceGuidAsync().ConfigureAwait(false);

                            var signInResult = await SignInCredentialsAndGetSessionInfo(userCredentials, cancellationToken).ConfigureAwait(false);
                            // Checked again after the server answers and before logout. Cancelling
                            // late leaves the existing session stored even though the server
                            // already returned a new one.
                            cancellationToken.ThrowIfCancellationRequested();

                            // Logout precedes the store so that the logout cannot affect the new
                            // session.
                            await _authenticationService.LogoutAsync(false).ConfigureAwait(false);
                            await _sessionInfoContainer.SetSessionInfoAsync(signInResult).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception exception)
                        {
                            // The base HandleErrorSignIn always throws, so this catch ends in an
                            // exception. If an override returns instead, the task completes
                            // normally.
                            HandleErrorSignIn(exception, cancellationToken);
                        }
                    })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Subclass server call whose returned session is stored as is. Its exceptions, other than
        /// cancellation, are mapped by HandleErrorSignIn.
        /// </summary>
        protected abstract Task<SessionInfo> SignInCredentialsAndGetSessionInfo(TSignInCredentials signInCredentials, CancellationToken cancellationToken = default);

        /// <summary>
        /// A server error the handler recognises is rethrown as the handler returns it; anything else
        /// becomes AuthenticationException with the authentication-failed message.
        /// </summary>
        protected virtual void HandleErrorSignIn(Exception exception, CancellationToken cancellationToken = default)
        {
            if (!_errorResponseHandler.TryHandle(exception, out var throwException, cancellationToken))
            {
                _logger.LogError(exception, exception.FormatForLog("Login with credentials failed"));
                throwException = new AuthenticationException(Strings.Exception_AuthenticationFailed, exception);
            }
            else
            {
                _logger.LogError(throwException, throwException.FormatForLog("Login with credentials failed"));
            }

            // Rethrows while keeping the stack trace of a handler-supplied exception. The method
            // never returns normally.
            ExceptionDispatchInfo.Capture(throwException).Throw();
        }
    }
}
