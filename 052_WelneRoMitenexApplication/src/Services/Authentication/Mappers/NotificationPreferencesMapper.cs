/*
 * Extension converting framework NotificationPreferencesInfo into the Platform
 * NotificationPreferences model by passing the email, push and SMS flags in that order.
 */
using WelneRo.Framework.Core.Services.Authentication;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class NotificationPreferencesMapper
    {
        public static P.NotificationPreferences MapNotificationPreferences(
            this NotificationPreferencesInfo notificationPreferencesInfo)
        {
            // The flags are positional booleans, so swapping two of them would still compile.
            return new P.NotificationPreferences(
                notificationPreferencesInfo.EmailNotificationsEnabled,
                notificationPreferencesInfo.PushNotificationEnabled,
                notificationPreferencesInfo.SmsNotificationsEnabled);
        }
    }
}
