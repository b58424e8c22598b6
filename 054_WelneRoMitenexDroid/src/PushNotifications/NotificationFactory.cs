using Android.App;
using WelneRo.Framework.PushNotifications;

namespace WelneRo.Mitenex.Droid.PushNotifications
{
    /// <summary>
    /// Every notification goes to the app's one channel, shown with the app's notification icon.
    /// </summary>
    internal sealed class NotificationFactory : INotificationFactory
    {
        private const string DefaultChannelId = "Mitenex";
        private const string DefaultChannelName = "Mitenex";

        public string GetChannelId()
        {
            return DefaultChannelId;
        }

        public int GetNotificationIconResourceId(string channelId)
        {
            return Resource.Drawable.notification_icon;
        }

        public NotificationChannel CreateChannel(string channelId)
        {
            return new NotificationChannel(channelId, DefaultChannelName, NotificationImportance.High);
        }
    }
}
