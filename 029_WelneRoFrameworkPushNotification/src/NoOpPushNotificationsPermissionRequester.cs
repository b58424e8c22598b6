/*
 * Supplies a notification permission requester whose request method does nothing and returns
 * immediately.
 */
namespace WelneRo.Framework.PushNotifications
{
  internal sealed class NoOpPushNotificationsPermissionRequester : IPushNotificationsPermissionRequester
  {
    public void RequestNotificationPermissionIfNeeded()
      {
      }
  }
}
