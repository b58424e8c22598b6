using System.Threading.Tasks;

namespace WelneRo.Framework.PushNotifications
{
    /// <summary>
    /// Keeps the device's push notification token and the user it was last sent for.
    /// </summary>
    public interface IPushNotificationTokenStorage
    {
        /// <summary>
        /// Null when no token was stored yet.
        /// </summary>
        Task<PushNotificationToken> GetNotificationTokenAsync();

        Task SetNotificationTokenAsync(PushNotificationToken token);

        /// <summary>
        /// Null when the token was never sent, or not sent since the last sign-out.
        /// </summary>
        Task<long?> GetLastUpdatedUserIdAsync();

        Task SetLastUpdatedUserIdAsync(long? userId);
    }
}
