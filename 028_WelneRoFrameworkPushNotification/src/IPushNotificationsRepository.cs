using System.Threading.Tasks;

namespace WelneRo.Framework.PushNotifications
{
    /// <summary>
    /// The backend side of push notifications: where tokens are sent and messages marked as read.
    /// </summary>
    public interface IPushNotificationsRepository
    {
        /// <summary>
        /// Sends the token for the signed-in user.
        /// </summary>
        Task UpdateNotificationTokenAsync(PushNotificationToken token);

        /// <summary>
        /// Marks a tapped message as read.
        /// </summary>
        Task MarkNotificationMessageAsReadAsync(PushNotificationMessage message);
    }
}
