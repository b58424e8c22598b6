/*
 * Wraps a platform invoker for user account calls (reset password, forgot password, fetch profile
 * and update profile) and reports guest status from the stored session. Each network method runs
 * its body on the thread pool, checks cancellation and connectivity, then calls the invoker.
 * Failures all take one path. Cancellation passes through untouched, and the error response
 * handler gets the first chance to map other errors. Unmapped errors are logged and wrapped in
 * UserProfileException with a localized message. Profiles returned by a fetch or update are pushed
 * to a shared observable so other code can follow profile changes.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.User
{
    public class UserService : IUserService
    {
        private readonly IErrorResponseHandler _errorResponseHandler;

        public UserService(
            IConnectivityService connectivityService,
            IUserServicePlatformInvoker userServicePlatformInvoker,
            ISessionInfoContainer sessionInfoContainer,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
        {
            ConnectivityService = connectivityService;
            PlatformInvoker = userServicePlatformInvoker;
            _errorResponseHandler = errorResponseHandler;
            SessionInfoContainer = sessionInfoContainer;

            Logger = loggerFactory.CreateLogger<UserService>();

            ProfileSubject = new Subject<UserProfile>();
            // Publish().RefCount() shares one subscription to the subject among all observers. A
            // plain Subject keeps no history, so a subscriber only sees profiles emitted after it
            // subscribed.
            UserProfileChanged = ProfileSubject
                .AsObservable()
                .Publish()
                .RefCount();
        }

        protected Subject<UserProfile> ProfileSubject { get; }

        protected IConnectivityService ConnectivityService { get; }

        protected IUserServicePlatformInvoker PlatformInvoker { get; }

        public IObservable<UserProfile> UserProfileChanged { get; private set; }

        protected ISessionInfoContainer SessionInfoContainer { get; }

        protected ILogger Logger { get; }

        /// <summary>
        /// The user counts as a guest whenever no session is stored or reading it fails, so callers
        /// get an answer instead of an exception. Only cancellation escapes.
        /// </summary>
        public virtual async Task<bool> IsGuestAsync()
        {
            return await Task
                .Run(async () =>
                {
                    try
                    {
                        var sessionInfo = await SessionInfoContainer
                            .GetSessionInfoAsync()
                            .ConfigureAwait(false);

                        // A null sessionInfo makes the whole expression yield true, so a missing
                        // session counts as guest.
                        return sessionInfo?.IsGuest ?? true;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        // The failure is logged at debug level, and the call still reports guest.
                        Logger.LogDebug(e, e.FormatForLog("Failed to check for guest status"));
                        return true;
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the profile methods, this one does not pass the token to Task.Run. The body
        /// therefore starts even if the token is already cancelled, and then throws at the first
        /// check.
        /// </summary>
        public async Task ResetPasswordAsync(CancellationToken cancellationToken = default)
        {
            await Task
                .Run(async () =>
                {
                    var logInfoMessage = "Reset password failed";

                    try
                    {
                        // Cancellation is checked before the connectivity check and the platform
                        // call, so a request already cancelled never reaches the invoker.
                        cancellationToken.ThrowIfCancellationRequested();
                        ConnectivityService.CheckConnection();

                        await PlatformInvoker.SendResetPasswordAsync(cancellationToken)
                            .ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation is rethrown as is, so it is neither logged nor wrapped as a
                        // failure.
                        throw;
                    }
                    catch (Exception e)
                    {
                        // The handler may map the exception to another error and is given the
                        // token. Checking the token again right afterwards makes a cancel that
                        // arrives during handling surface as cancellation rather than as the
                        // mapped error.
                        var handled = _errorResponseHandler.TryHandle(e, out var error, cancellationToken);
                        cancellationToken.ThrowIfCancellationRequested();

                        if (handled)
                        {
                            Logger.LogError(error, e.FormatForLog(logInfoMessage));
                            // Mapped errors are raised through Rethrow, so callers receive the
                            // handler's error rather than the raw exception.
                            error.Rethrow();
                        }

                        Logger.LogError(e, e.FormatForLog(logInfoMessage));

                        // Unmapped failures become UserProfileException with the localized reset
                        // message, and the original is kept as the inner exception.
                        throw new UserProfileException(
                            Strings.Exception_ResetPasswordFailed,
                            e);
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same error flow as ResetPasswordAsync but sends the email address. Its
        /// unmapped failures carry the authentication-failed message.
        /// </summary>
        public async Task ForgotPasswordAsync(string email, CancellationToken cancellationToken = default)
        {
            await Task
                .Run(async () =>
                {
                    var logInfoMessage = "Forgot password call failed";

                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        ConnectivityService.CheckConnection();

                        await PlatformInvoker.SendForgotPasswordAsync(email, cancellationToken)
                            .ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        var handled = _errorResponseHandler.TryHandle(e, out var error, cancellationToken);
                        cancellationToken.ThrowIfCancellationRequested();

                        if (handled)
                        {
                            Logger.LogError(error, e.FormatForLog(logInfoMessage));
                            error.Rethrow();
                        }

                        Logger.LogError(e, e.FormatForLog(logInfoMessage));

                        throw new UserProfileException(
                            Strings.Exception_AuthenticationFailed,
                            e);
                    }
                })
                .ConfigureAwait(false);
        }

        /// <summary>
        /// The token also goes to Task.Run here, so an already cancelled token keeps the work from
        /// starting. The method returns null when the invoker returns null.
        /// </summary>
        public async Task<UserProfile> GetProfileAsync(CancellationToken cancellationToken = default)
        {
            return await Task
                .Run(async () =>
                {
                    var logInfoMessage = "Failed to get user profile";
                    UserProfile userProfileResponse = null;

                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        ConnectivityService.CheckConnection();

                        userProfileResponse = await PlatformInvoker.GetUserProfileAsync(cancellationToken)
                            .ConfigureAwait(false);

                        // Only non-null profiles are published, so UserProfileChanged subscribers
                        // never receive null from this method.
                        if (userProfileResponse != null)
                        {
                            ProfileSubject.OnNext(userProfileResponse);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception errorReceived)
                    {
                        var handled = _errorResponseHandler.TryHandle(errorReceived, out var error, cancellationToken);
                        cancellationToken.ThrowIfCancellationRequested();

                        if (handled)
                        {
                            Logger.LogError(error, errorReceived.FormatForLog(logInfoMessage));
                            error.Rethrow();
                        }

                        Logger.LogError(errorReceived, errorReceived.FormatForLog(logInfoMessage));

                        // Unmapped failures are wrapped with the localized get-profile message,
                        // keep the original as the inner exception, and are raised through
                        // Rethrow.
                        new UserProfileException(
                            Strings.Exception_GetProfileFailed,
                            errorReceived).Rethrow();
                    }

                    return userProfileResponse;
                }, cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same flow as GetProfileAsync. It sends the update and publishes the profile
        /// the platform returns.
        /// </summary>
        public virtual async Task<UserProfile> UpdateProfileAsync(UpdateUserProfile userProfile, CancellationToken cancellationToken = default)
        {
            return await Task
                .Run(async () =>
                {
                    var logInfoMessage = "Failed to update user profile";
                    UserProfile userProfileResponse = null;

                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        ConnectivityService.CheckConnection();

                        userProfileResponse = await PlatformInvoker.SendProfileUpdateAsync(userProfile, cancellationToken);

                        if (userProfileResponse != null)
                        {
                            ProfileSubject.OnNext(userProfileResponse);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception errorReceived)
                    {
                        var handled = _errorResponseHandler.TryHandle(errorReceived, out var error, cancellationToken);
                        cancellationToken.ThrowIfCancellationRequested();

                        if (handled)
                        {
                            Logger.LogError(error, errorReceived.FormatForLog(logInfoMessage));
                            error.Rethrow();
                        }

                        Logger.LogError(errorReceived, errorReceived.FormatForLog(logInfoMessage));

                        new UserProfileException(
                            Strings.Exception_UpdateProfileFailed,
                            errorReceived).Rethrow();
                    }

                    return userProfileResponse;
                }, cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
