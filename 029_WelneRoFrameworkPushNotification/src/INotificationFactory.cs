/*
 * Supplies a notification channel id, that channel's icon resource, and the Android channel
 * itself.
 */
using Android.App;

namespace WelneRo.Framework.PushNotifications;

public interface INotificationFactory
{
    string GetChannelId();

    int GetNotificationIconResourceId(string channelId);

    NotificationChannel CreateChannel(string channelId);
}
