using System;
using Android.Content.PM;

namespace WelneRo.Framework.PushNotifications.Droid;

/// <summary>
/// An activity that hands the result of the notification permission request to a callback.
/// </summary>
public interface IPushNotificationPermissionCallbackActivity
{
    void SetupPushNotificationsPermissionCallback(Action<Permission> permissionResultCallBack);
}
