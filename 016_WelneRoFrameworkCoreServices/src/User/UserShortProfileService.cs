/*
 * Caches the user's short profile and publishes its changes. Reads check guest status, then the
 * stored copy, and fetch the full profile from IUserService only when nothing is stored or an
 * update is forced. Profile changes reported by IUserService are written to the store and
 * published, while a user context change or ClearAsync publishes null. All publishing goes through
 * one BehaviorSubject, which UserShortInfoChanged merges with a one-time read per subscriber.
 */
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Profile;
using Microsoft.Extensions.Logging;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;

namespace WelneRo.Framework.Core.Services.User
{
    public class UserShortProfileService : IUserShortProfileService
    {
        private IUserShortProfileContainer _userShortProfileContainer;
        /// <summary>
        /// Both subscriptions are made in the constructor and kept in fields for the life of the
        /// service.
        /// </summary>
        private IDisposable _updateCacheSubscription;
        private IDisposable _userContextChanged;
        /// <summary>
        /// Starts with null and replays its latest value to each new subscriber, so
        /// UserShortInfoChanged opens with null unless a value was pushed earlier.
        /// </summary>
        private BehaviorSubject<UserShortProfile? > _userShortProfileSubject;
        private IErrorResponseHandler _errorResponseHandler;

        public UserShortProfileService(
            IUserService userService,
            IUserShortProfileContainer userShortProfileContainer,
            IUserContextContainer userContextContainer,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
        {
            UserService = userService;
            _userShortProfileContainer = userShortProfileContainer;
            _errorResponseHandler = errorResponseHandler;

            Logger = loggerFactory.CreateLogger<UserShortProfileService>();

            _userShortProfileSubject = new BehaviorSubject<UserShortProfile?> (null);

            // The per-subscriber read turns any error into null and then drops null, so a failed
            // or guest read adds nothing to the stream. Because GetShortProfileAsync also pushes
            // into the subject, the same profile can arrive from both sources.
            // DistinctUntilChanged drops the second copy when the default equality of
            // UserShortProfile treats the two as equal.
            UserShortInfoChanged = _userShortProfileSubject
                .Merge(
                    Observable
                        .FromAsync(() => GetShortProfileAsync(false))
                        .OnErrorResumeNext(Observable.Return<UserShortProfile?>(null))
                        .Where(x => x != null))
                .DistinctUntilChanged();

            _updateCacheSubscription = UserService.UserProfileChanged.Subscribe(
                UpdateCache);

            _userContextChanged = userContextContainer.ContextChanged
                .Subscribe(UserContextChanged);
        }
        protected IUserService UserService { get; }
        protected ILogger Logger { get; }
        public IObservable<UserShortProfile?> UserShortInfoChanged
        {
            get; private set;
        }

        /// <summary>
        /// The store write is not awaited, so observers can receive the profile before the store
        /// holds it.
        /// </summary>
        private void UpdateCache(UserShortProfile? shortProfile)
        {
            // update container (but don't wait for it)
            _userShortProfileContainer.SetUserProfileAsync(shortProfile)
                .FireAndForget();

            _userShortProfileSubject.OnNext(shortProfile);
        }

        public async Task<UserShortProfile?> GetShortProfileAsync(bool forceUpdate, CancellationToken cancellationToken = default)
        {
            // Guests get null without touching the store or the subject.
            if (await UserService.IsGuestAsync().ConfigureAwait(false))
            {
                return null;
            }

            UserShortProfile? shortProfile = await _userShortProfileContainer.GetUserProfileAsync().ConfigureAwait(false);

            // For example, a stored profile with forceUpdate false skips the fetch and just
            // republishes the stored copy.
            if (shortProfile == null || forceUpdate)
            {
                try
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    // The full UserProfile is kept as the short profile, so observers get a
                    // UserProfile instance. It is published but not written to the store here;
                    // only UpdateCache and ClearAsync write to the store.
                    UserProfile? profile = await UserService.GetProfileAsync(cancellationToken).ConfigureAwait(false);
                    shortProfile = profile;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation passes through unchanged and is neither logged nor wrapped.
                    throw;
                }
                catch (Exception ex)
                    when (_errorResponseHandler.TryHandle(ex, out Exception exceptionToPropagate, cancellationToken))
                {
                    // Reached only when the error handler claims the exception; the handler
                    // supplies the exception that is propagated in its place.
                    exceptionToPropagate.Rethrow();
                }
                catch (Exception ex)
                {
                    // Any error the handler does not claim is logged and wrapped in
                    // UserProfileException, with the original kept as the inner exception.
                    Logger.LogError(ex, ex.FormatForLog("Failed to get user profile", nameof(GetShortProfileAsync)));
                    throw new UserProfileException(Strings.Exception_GetProfileFailed, ex);
                }
            }

            _userShortProfileSubject.OnNext(shortProfile);
            return shortProfile;
        }

        private void UserContextChanged(Unit obj)
        {
            // Only the published value is reset; the stored profile stays in place.
            _userShortProfileSubject.OnNext(null);
        }

        public async Task ClearAsync()
        {
            // The store is cleared before observers see null.
            await _userShortProfileContainer.SetUserProfileAsync(null);
            _userShortProfileSubject.OnNext(null);
        }
    }
}
