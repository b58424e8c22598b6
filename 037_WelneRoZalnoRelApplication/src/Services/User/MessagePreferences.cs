/*
 * Holds three on/off switches for email, push and text message notifications.
 */
namespace WelneRo.ZalnoRel.Application.Services.User
{
    public class MessagePreferences
    {
        public bool EmailNotificationEnabled { get; set; }
        public bool PushNotificationEnabled { get; set; }
        public bool TextMessageNotificationEnabled { get; set; }
    }
}
