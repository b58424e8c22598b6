/*
 * Maps string push notification ids to the int ids that Android notifications need. The map and a
 * running counter are kept as one object, marked for Newtonsoft.Json, under a single secure
 * storage key. GetInt32NotificationIdAsync returns the stored int, or assigns the next counter
 * value and saves. RemoveInt32NotificationId deletes an entry. Both do their read-modify-write
 * under one AsyncLock, so concurrent calls on the same instance cannot read the same counter and
 * hand out duplicate ids.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.SecureStorage;
using Newtonsoft.Json;
using Nito.AsyncEx;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.PushNotifications;

internal sealed class PushNotificationIdMappingStorage : IPushNotificationIdMappingStorage
{
    private const string SecureStorageKey = "PushNotificationIdMapping";

    private readonly ISecureStorage _secureStorage;
    private readonly AsyncLock _lock = new AsyncLock();

    public PushNotificationIdMappingStorage(ISecureStorage secureStorage)
    {
        if (secureStorage is null)
        {
            throw new ArgumentNullException(nameof(secureStorage));
        }

        _secureStorage = secureStorage;
    }

    public async Task<int> GetInt32NotificationIdAsync(string notificationId)
    {
        if (notificationId is null)
        {
            throw new ArgumentNullException(nameof(notificationId));
        }

        // Only the empty case reaches this check, since null was rejected above.
        if (string.IsNullOrEmpty(notificationId))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(notificationId));
        }

        using (await _lock.LockAsync())
        {
            // With no stored object, this starts from an empty map with the counter at 0.
            var notificationIdMapping = await _secureStorage
                .GetOrDefaultAsync(SecureStorageKey, () => new PushNotificationIdMapping())
                .ConfigureAwait(false);

            if (!notificationIdMapping.Map.TryGetValue(notificationId, out var int32NotificationId))
            {
                // This value never goes back to 'Int32.MinValue', because 'Int32.MaxValue'
                // is so large number, that it will take crazy amount of time for it to appear here.
                int32NotificationId = notificationIdMapping.MinInt32NotificationId++;
                notificationIdMapping.Map[notificationId] = int32NotificationId;

                // Saved inside the lock, so the incremented counter is persisted before another
                // caller can read it.
                await _secureStorage.SetOrRemoveIfNullAsync(SecureStorageKey,
                        notificationIdMapping)
                    .ConfigureAwait(false);
            }

            return int32NotificationId;
        }
    }

    public async Task RemoveInt32NotificationId(string notificationId)
    {
        if (notificationId is null)
        {
            throw new ArgumentNullException(nameof(notificationId));
        }

        if (string.IsNullOrEmpty(notificationId))
        {
            throw new ArgumentException("Value cannot be null or empty.", nameof(notificationId));
        }

        using (await _lock.LockAsync())
        {
            // Uses GetAsync rather than GetOrDefaultAsync, so removing from a mapping that was
            // never stored writes nothing.
            var notificationIdMapping = await _secureStorage
                .GetAsync<PushNotificationIdMapping>(SecureStorageKey)
                .ConfigureAwait(false);

            // Removal leaves the counter unchanged, so a freed int is not handed out again.
            if (notificationIdMapping is not null
                && notificationIdMapping.Map.Remove(notificationId))
            {
                await _secureStorage.SetOrRemoveIfNullAsync(SecureStorageKey,
                        notificationIdMapping)
                    .ConfigureAwait(false);
            }
        }
    }

    [JsonObject]
    private sealed class PushNotificationIdMapping
    {
        public PushNotificationIdMapping()
            : this(new Dictionary<string, int>())
        {
        }

        /// <summary>
        /// Map has no setter, so deserialization fills it through this constructor, while
        /// MinInt32NotificationId is restored through its setter.
        /// </summary>
        [JsonConstructor]
        public PushNotificationIdMapping(IDictionary<string, int> map)
        {
            if (map is null)
            {
                throw new ArgumentNullException(nameof(map));
            }

            Map = map;
        }

        public int MinInt32NotificationId { get; set; }
        public IDictionary<string, int> Map { get; }
    }
}
