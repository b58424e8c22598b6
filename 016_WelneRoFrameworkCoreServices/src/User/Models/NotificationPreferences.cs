/*
 * Mutable set of three on/off switches, one each for email, push and text message notifications.
 */
namespace WelneRo.Framework.Core.Services.User.Models
{
    public class NotificationPreferences
    {
        public bool EmailNotificationEnabled { get; set; }

        public bool PushNotificationEnabled { get; set; }

        public bool TextMessageNotificationEnabled { get; set; }
    }
}
