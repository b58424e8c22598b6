using System.Threading.Tasks;

namespace WelneRo.Framework.PushNotifications {
    /// <summary>
    /// Keeps the device's push notification token and the id of the last user whose push
    /// settings were sent with it.
    /// </summary>
    public interface IPushNotificationTokenStorage {
        Task<PushNotificationToken> GetNotificationTokenAsync();

        Task SetNotificationTokenAsync(PushNotificationToken token);

        Task<long?> GetLastUpdatedUserIdAsync();

        Task SetLastUpdatedUserIdAsync(long? userId);
    }
}
