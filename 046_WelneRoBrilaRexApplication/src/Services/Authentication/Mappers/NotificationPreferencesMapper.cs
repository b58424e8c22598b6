/*
 * Extension that turns framework notification preference flags into the platform
 * NotificationPreferences, passing the email, push and SMS flags in that order; each flag is
 * copied as it is, with no defaults applied.
 */
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Authentication.Mappers
{
    public static class NotificationPreferencesMapper
    {
        public static NotificationPreferences MapNotificationPreferences(this NotificationPreferencesInfo notificationPreferencesInfo)
        {
            return new NotificationPreferences(notificationPreferencesInfo.EmailNotificationsEnabled,
                notificationPreferencesInfo.PushNotificationEnabled, 
                notificationPreferencesInfo.SmsNotificationsEnabled);
        }
    }
}
