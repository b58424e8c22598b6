using System.Threading.Tasks;

namespace WelneRo.Framework.PushNotifications;

/// <summary>
/// What the messaging callbacks hand over: a new device token and a tapped message to mark as read.
/// </summary>
public interface IPushNotificationsService
{
    Task UpdateNotificationTokenIfNeededAsync(PushNotificationToken token);

    Task MarkNotificationMessageAsReadAsync(PushNotificationMessage message);
}
