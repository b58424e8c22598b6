/*
 * Decides when the device's push token must be sent to the backend, and sends it. A new token
 * arrives through UpdateNotificationTokenIfNeededAsync and is stored first. Session changes,
 * subscribed in Start, replay the stored token through ReUpdateNotificationTokenIfNeededAsync.
 * Both paths hold one semaphore and end in SendIfNeededAsync. That method compares the current
 * user with the last user recorded in token storage, and it also sends once per run after an app
 * update. Tapped messages go straight to the repository.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.PushNotifications
{
    /// <summary>
    /// Sends the device token for the signed-in user when the token, the user or the app version
    /// changed since it was last sent, and marks tapped messages as read.
    /// </summary>
    public sealed class PushNotificationsService : IPushNotificationsService, IPushNotificationsServiceStartup
    {
        private readonly ILogger<PushNotificationsService> _logger =
            FrameworkLogging.LoggerFactory.CreateLogger<PushNotificationsService>();

        /// <summary>
        /// Allows one update at a time, so a session change and a new token cannot interleave their
        /// read-compare-write on storage.
        /// </summary>
        private readonly SemaphoreSlim _updateLock = new SemaphoreSlim(1, 1);
        private readonly ISessionService _sessionService;
        private readonly IVersionTracking _versionTracking;
        private readonly IPushNotificationTokenStorage _tokenStorage;
        private readonly IPushNotificationsRepository _repository;
        private IDisposable _sessionChangedSubscription;
        /// <summary>
        /// Version tracking reports a first launch for the whole run after an update; this flag
        /// limits that to one send per process.
        /// </summary>
        private bool _sentForCurrentVersion;

        public PushNotificationsService(
            ISessionService sessionService,
            IVersionTracking versionTracking,
            IPushNotificationTokenStorage tokenStorage,
            IPushNotificationsRepository repository)
        {
            _sessionService = sessionService ?? throw new ArgumentNullException(nameof(sessionService));
            _versionTracking = versionTracking ?? throw new ArgumentNullException(nameof(versionTracking));
            _tokenStorage = tokenStorage ?? throw new ArgumentNullException(nameof(tokenStorage));
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// Sends the stored token again whenever the session changes (sign-in, sign-out).
        /// </summary>
        public void Start()
        {
            // Disposing any earlier subscription keeps a second Start from delivering each session
            // change twice.
            _sessionChangedSubscription?.Dispose();
            _sessionChangedSubscription = _sessionService.SessionChanged.Subscribe(OnSessionChanged);
        }

        public async Task ReUpdateNotificationTokenIfNeededAsync()
        {
            await _updateLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var token = await _tokenStorage.GetNotificationTokenAsync().ConfigureAwait(false);
                // With nothing stored there is nothing to send, so a session change before the
                // first token arrives does nothing.
                if (token != null)
                {
                    await SendIfNeededAsync(token, false).ConfigureAwait(false);
                }
            }
            finally
            {
                _updateLock.Release();
            }
        }

        public async Task UpdateNotificationTokenIfNeededAsync(PushNotificationToken token)
        {
            if (token is null)
            {
                throw new ArgumentNullException(nameof(token));
            }

            await _updateLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var storedToken = await _tokenStorage.GetNotificationTokenAsync().ConfigureAwait(false);
                // The comparison uses the type's != operator. Only a changed token is written
                // back, and the flag forces a send even for the same user.
                var tokenChanged = storedToken != token;
                if (tokenChanged)
                {
                    await _tokenStorage.SetNotificationTokenAsync(token).ConfigureAwait(false);
                }

                await SendIfNeededAsync(token, tokenChanged).ConfigureAwait(false);
            }
            finally
            {
                _updateLock.Release();
            }
        }

        public Task MarkNotificationMessageAsReadAsync(PushNotificationMessage message)
        {
            if (message is null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // This method is not async, so a null message throws directly to the caller rather
            // than inside the returned task.
            return _repository.MarkNotificationMessageAsReadAsync(message);
        }

        /// <summary>
        /// Tokens belong to signed-in users only: without one, the last user is forgotten so the
        /// next sign-in sends the token again.
        /// </summary>
        private async Task SendIfNeededAsync(PushNotificationToken token, bool tokenChanged)
        {
            var session = await _sessionService.GetSessionAsync().ConfigureAwait(false);
            long? userId = session is { IsGuest: false } ? session.User?.Id : null;
            if (userId is null)
            {
                await _tokenStorage.SetLastUpdatedUserIdAsync(null).ConfigureAwait(false);
                return;
            }

            var lastUpdatedUserId = await _tokenStorage.GetLastUpdatedUserIdAsync().ConfigureAwait(false);
            // Example: on the first run after an update, with the same token and user, newVersion
            // is true and the token is sent once; later session changes in this run skip it.
            var newVersion = _versionTracking.IsFirstLaunchForCurrentVersion && !_sentForCurrentVersion;
            if (!tokenChanged && lastUpdatedUserId == userId && !newVersion)
            {
                return;
            }

            await _repository.UpdateNotificationTokenAsync(token).ConfigureAwait(false);
            _sentForCurrentVersion = true;
            // The user id is recorded only after the repository call returns, so a failed send
            // leaves the old value and the next attempt retries.
            await _tokenStorage.SetLastUpdatedUserIdAsync(userId).ConfigureAwait(false);
        }

        /// <summary>
        /// This async void handler has no awaiting caller for an exception to reach, so the catch
        /// logs any failure instead.
        /// </summary>
        private async void OnSessionChanged(Session session)
        {
            try
            {
                await ReUpdateNotificationTokenIfNeededAsync().ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, exception.FormatForLog("Failed to update the push notification token"));
            }
        }
    }
}
