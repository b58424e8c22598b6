/*
 * Registers a new user on the thread pool and stores the returned session in place of the current
 * one. The data is checked for null and connectivity is confirmed. The device GUID is then written
 * into the data, and the subclass performs the registration. The current session is logged out
 * before the new one is stored. Every exception inside the try, including cancellation, goes
 * through HandleErrorSignUp.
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

namespace WelneRo.Framework.Core.Services.Authentication.SignUp
{
    public abstract class SignUpServiceBase<TSignUpData> : ISignUpService<TSignUpData>
        where TSignUpData : SignUpParametersBase
    {
        private readonly IConnectivityService _connectivityService;
        private readonly ILogger<SignUpServiceBase<TSignUpData>> _logger;
        private readonly IAuthenticationService _authenticationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IErrorResponseHandler _errorResponseHandler;
        private readonly IDeviceInfoService _deviceInfoService;

        public SignUpServiceBase(
            IAuthenticationService authenticationService,
            IConnectivityService connectivityService,
            ISessionInfoContainer sessionInfoContainer,
            ILoggerFactory loggerFactory,
            IErrorResponseHandler errorResponseHandler,
            IDeviceInfoService deviceInfoService)
        {
            _connectivityService = connectivityService;
            _authenticationService = authenticationService;
            _sessionInfoContainer = sessionInfoContainer;
            _logger = loggerFactory.CreateLogger<SignUpServiceBase<TSignUpData>>();
            _errorResponseHandler = errorResponseHandler;
            _deviceInfoService = deviceInfoService;
        }

        public async Task SignUpAsync(TSignUpData userRegistrationData, CancellationToken cancellationToken = default(CancellationToken))
        {
            await Task.Run(
                    async () =>
                    {
                        // Inside Task.Run, so a null argument surfaces when the returned task is
                        // awaited.
                        Guard.NotNull(userRegistrationData, nameof(userRegistrationData));

                        // Before the try, so a connectivity failure skips HandleErrorSignUp.
                        _connectivityService.CheckConnection();

                        try
                        {
                            // Cancellation is checked before each step, and once more before the
                            // session is stored; after that point the sign-up cannot be cancelled.
                            cancellationToken.ThrowIfCancellationRequested();
                            var deviceId = await _deviceInfoService.GetDeviceGuidAsync().ConfigureAwait(false);
                            // Overwrites any DeviceId passed in by the caller.
                            userRegistrationData.DeviceId = deviceId;

                            cancellationToken.ThrowIfCancellationRequested();
                            var signUpResult = await SignUpAndGetSessionInfo(userRegistrationData, cancellationToken);
                            cancellationToken.ThrowIfCancellationRequested();
                            await HandleAuthenticationResultAsync(signUpResult).ConfigureAwait(false);
                        }
                        catch (Exception exception)
                        {
                            // Unlike the Facebook flow, an OperationCanceledException also reaches
                            // the error handler here.
                            HandleErrorSignUp(exception, cancellationToken);
                        }
                    }).ConfigureAwait(false);
        }

        private async Task HandleAuthenticationResultAsync(SessionInfo signUpResult)
        {
            await Task.Run(
                    async () =>
                    {
                        await _authenticationService.LogoutAsync(false).ConfigureAwait(false);

                        // Stored only after the logout completes, so the new session is saved
                        // after the previous one has been ended.
                        await _sessionInfoContainer.SetSessionInfoAsync(signUpResult).ConfigureAwait(false);
                    })
                .ConfigureAwait(false);
        }

        protected abstract Task<SessionInfo> SignUpAndGetSessionInfo(TSignUpData userRegistrationData, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// If the handler declines, the original is wrapped in an AuthenticationException with the
        /// registration-failure text; otherwise the mapped exception is thrown with its stack trace
        /// kept. An override that returns normally makes SignUpAsync complete without error.
        /// </summary>
        protected virtual void HandleErrorSignUp(Exception exception, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!_errorResponseHandler.TryHandle(exception, out var throwException, cancellationToken))
            {
                _logger.LogError(exception, exception.FormatForLog("Login Social failed"));
                throwException = new AuthenticationException(Strings.Exception_RegistrationFailed, exception);
            }
            else
            {
                _logger.LogError(throwException, throwException.FormatForLog("Registration failed"));
            }

            ExceptionDispatchInfo.Capture(throwException).Throw();
        }
    }
}
