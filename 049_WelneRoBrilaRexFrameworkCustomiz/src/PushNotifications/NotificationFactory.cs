/*
 * Gives push notifications one fixed channel id, a high-importance channel with the brand's
 * display name, and a single icon resource whatever channel id is passed.
 */
using Android.App;
using WelneRo.Framework.PushNotifications;

namespace WelneRo.BrilaRex.Framework.Customization.PushNotifications
{
    internal sealed class NotificationFactory : INotificationFactory
    {
        private const string DefaultChannelId = "BrilaRex";
        private const string DefaultChannelName = "BrilaRex";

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
            // The passed id is kept, but the display name is always the brand default.
            return new NotificationChannel(channelId, DefaultChannelName, NotificationImportance.High);
        }
    }
}
