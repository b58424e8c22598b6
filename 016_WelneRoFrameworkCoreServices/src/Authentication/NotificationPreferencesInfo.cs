/*
 * Holds three independent on/off flags for SMS, email and push notifications, and each defaults to
 * false.
 */
namespace WelneRo.Framework.Core.Services.Authentication
{
    public class NotificationPreferencesInfo
    {
        public bool SmsNotificationsEnabled { get; set; }

        public bool EmailNotificationsEnabled { get; set; }

        public bool PushNotificationEnabled { get; set; }
    }
}
