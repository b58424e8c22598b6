/*
 * Signs in as a guest on the thread pool and stores the returned session in place of the current
 * one. Connectivity is checked first, then the subclass obtains the session, then the current
 * session is logged out and the new one stored. EnsureGuestAuthorizationAsync runs this only when
 * no session is stored. Failures are logged; cancellation passes through, exceptions the response
 * handler maps are raised in mapped form, and anything else becomes an AuthenticationException.
 */
using System;
using System.Security.Authentication;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Authentication.SignInGuest
{
    public abstract class SignInGuestServiceBase : ISignInGuestService
    {
        private readonly IConnectivityService _connectivityService;
        private readonly ILogger<SignInGuestServiceBase> _logger;
        private readonly IAuthenticationService _authenticationService;
        private readonly IErrorResponseHandler _errorResponseHandler;
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public SignInGuestServiceBase(
            IAuthenticationService authenticationService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
        {
            _connectivityService = connectivityService;
            _authenticationService = authenticationService;
            _sessionInfoContainer = sessionInfoContainer;
            _errorResponseHandler = errorResponseHandler;
            _logger = loggerFactory.CreateLogger<SignInGuestServiceBase>();
        }

        public async Task SignInGuestAsync()
        {
            await Task.Run(async () =>
            {
                // Outside the try, so a connectivity failure is neither logged nor wrapped here.
                _connectivityService.CheckConnection();

                try
                {
                    var signInResult = await SignInGuestAndGetSessionInfo().ConfigureAwait(false);

                    await HandleAuthenticationResultAsync(signInResult).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception exception) when (_errorResponseHandler.TryHandle(exception, out var error))
                {
                    // Logs the mapped error, not the original exception.
                    _logger.LogError(error,
                        error.FormatForLog("Login as guest failed"));
                    error.Rethrow();
                }
                catch (Exception exception)
                {
                    // Reached only when the handler declined, so the original is wrapped with the
                    // localized failure text.
                    _logger.LogError(exception,
                        exception.FormatForLog("Login as guest failed"));
                    throw new AuthenticationException(Strings.Exception_AuthenticationFailed,
                        exception);
                }
            }).ConfigureAwait(false);
        }

        public async Task EnsureGuestAuthorizationAsync()
        {
            // A stored session of any kind, guest or not, skips the guest sign-in.
            if (await _sessionInfoContainer.GetSessionInfoAsync() == null)
            {
                await SignInGuestAsync();
            }
        }

        private async Task HandleAuthenticationResultAsync(SessionInfo signInResult)
        {
            await Task.Run(
                    async () =>
                    {
                        // Logout precedes storing the new session, so the guest session is saved
                        // after the previous one has been ended.
                        await _authenticationService.LogoutAsync(false).ConfigureAwait(false);

                        await _sessionInfoContainer.SetSessionInfoAsync(signInResult).ConfigureAwait(false);
                    })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Implemented by subclasses to request a guest session from the server.
        /// </summary>
        protected abstract Task<SessionInfo> SignInGuestAndGetSessionInfo();
    }
}
