namespace WelneRo.Framework.PushNotifications;

/// <summary>
/// Asks the user for permission to show push notifications where the platform requires it.
/// </summary>
public interface IPushNotificationsPermissionRequester
{
    void RequestNotificationPermissionIfNeeded();
}
