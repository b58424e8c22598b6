/*
 * Persists the last push token and the id of the user it was last sent for, so the sending service
 * can tell across launches whether either has changed. Reads turn a missing or unreadable entry
 * into null, and writing null deletes the entry, so null round-trips as "nothing stored".
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.PushNotifications
{
    /// <summary>
    /// Keeps the token as JSON and the user id as text in secure storage; a null value removes the
    /// entry.
    /// </summary>
    public sealed class PushNotificationTokenStorage : IPushNotificationTokenStorage
    {
        private const string NotificationTokenKey = "PushNotifications.NotificationToken";
        private const string LastUpdatedUserIdKey = "PushNotifications.LastUpdatedUserId";

        private readonly ISecureStorage _secureStorage;

        public PushNotificationTokenStorage(ISecureStorage secureStorage)
        {
            _secureStorage = secureStorage ?? throw new ArgumentNullException(nameof(secureStorage));
        }

        public async Task<PushNotificationToken> GetNotificationTokenAsync()
        {
            var json = await _secureStorage.GetAsync(NotificationTokenKey).ConfigureAwait(false);

            // A missing or empty entry reads as no token and never reaches the deserializer.
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<PushNotificationToken>(json);
        }

        public Task SetNotificationTokenAsync(PushNotificationToken token)
        {
            return SetOrRemoveAsync(NotificationTokenKey, token is null ? null : JsonConvert.SerializeObject(token));
        }

        public async Task<long?> GetLastUpdatedUserIdAsync()
        {
            var value = await _secureStorage.GetAsync(LastUpdatedUserIdKey).ConfigureAwait(false);

            // Invariant culture matches the writer, so the stored text parses the same under any
            // device culture; a missing or non-numeric entry gives null.
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var userId) ? userId : (long?)null;
        }

        public Task SetLastUpdatedUserIdAsync(long? userId)
        {
            return SetOrRemoveAsync(LastUpdatedUserIdKey, userId?.ToString(CultureInfo.InvariantCulture));
        }

        private Task SetOrRemoveAsync(string key, string value)
        {
            if (value is null)
            {
                // Removal is synchronous, so a completed task is returned to keep the async
                // signature.
                _secureStorage.Remove(key);
                return Task.CompletedTask;
            }

            return _secureStorage.SetAsync(key, value);
        }
    }
}
