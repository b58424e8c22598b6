using System;
using System.Threading.Tasks;
using Essential.Interfaces;
using WelneRo.Framework.PushNotifications;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Framework.Customization.PushNotifications
{
    /// <summary>
    /// A wrapper around the push notification token storage that recovers a token kept in preferences.
    /// </summary>
    public sealed class PushNotificationsTokenStorageWrapper : IPushNotificationTokenStorage
    {
        private const string PushNotificationTokenKey = "PushNotificationTokenKey";

        private readonly IPushNotificationTokenStorage _pushNotificationTokenStorage;
        private readonly IPushNotificationTokenFactory _pushNotificationTokenFactory;

        /// <summary>
        /// Initialises a new instance of the <see cref="PushNotificationsTokenStorageWrapper" /> class.
        /// </summary>
        /// <param name="pushNotificationTokenStorage">The push notification token storage.</param>
        /// <param name="pushNotificationTokenFactory">The notification data factory.</param>
        /// <exception cref="ArgumentNullException">
        /// Either <paramref name="pushNotificationTokenStorage" /> or <paramref name="pushNotificationTokenFactory" /> is <see langword="null" />.
        /// </exception>
        public PushNotificationsTokenStorageWrapper(IPushNotificationTokenStorage pushNotificationTokenStorage,
            IPushNotificationTokenFactory pushNotificationTokenFactory)
        {
            if (pushNotificationTokenStorage == null)
            {
                throw new ArgumentNullException(nameof(pushNotificationTokenStorage));
            }

            if (pushNotificationTokenFactory == null)
            {
                throw new ArgumentNullException(nameof(pushNotificationTokenFactory));
            }

            _pushNotificationTokenStorage = pushNotificationTokenStorage;
            _pushNotificationTokenFactory = pushNotificationTokenFactory;
        }

        /// <summary>
        /// Reads the push notification token that is currently stored.
        /// </summary>
        /// <returns>A <see cref="Task" /> that provides us with a <see cref="PushNotificationToken" />.</returns>
        public async Task<PushNotificationToken> GetNotificationTokenAsync()
        {
            // The wrapped storage is always asked first, so a token it already holds takes
            // precedence over any value kept in preferences.
            PushNotificationToken token = await _pushNotificationTokenStorage.GetNotificationTokenAsync()
                .ConfigureAwait(false);
            if (token == null)
            {
                // A token saved by an older app version lives in Xamarin.Essentials preferences
                // under this key; that value is read only when the wrapped storage returns null.
                string nationBuilderId = Preferences.Get(PushNotificationTokenKey, null);
                // A missing or empty preference value means there is nothing to recover, and null
                // is returned as the wrapped storage gave it.
                if (!string.IsNullOrEmpty(nationBuilderId))
                {
                    token = _pushNotificationTokenFactory.Create(nationBuilderId);
                    // The recovered token is written back to the wrapped storage, so later calls
                    // find it there and skip the preferences lookup. The preference entry is not
                    // removed.
                    await SetNotificationTokenAsync(token).ConfigureAwait(false);
                }
            }

            return token;
        }

        /// <summary>
        /// Gets the last user identifier that we updated push notifications settings.
        /// </summary>
        /// <returns>A <see cref="Task{TResult}" /> that returns user ID.</returns>
        public Task<long?> GetLastUpdatedUserIdAsync()
        {
            // This call and the two setters pass straight through to the wrapped storage; only the
            // token read adds the recovery step.
            return _pushNotificationTokenStorage.GetLastUpdatedUserIdAsync();
        }

        /// <summary>
        /// Sets the push notification token.
        /// </summary>
        /// <param name="token">Push notification token.</param>
        public Task SetNotificationTokenAsync(PushNotificationToken token)
        {
            return _pushNotificationTokenStorage.SetNotificationTokenAsync(token);
        }

        /// <summary>
        /// Sets the last user id that we updated push notifications settings.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        public Task SetLastUpdatedUserIdAsync(long? userId)
        {
            return _pushNotificationTokenStorage.SetLastUpdatedUserIdAsync(userId);
        }
    }
}
