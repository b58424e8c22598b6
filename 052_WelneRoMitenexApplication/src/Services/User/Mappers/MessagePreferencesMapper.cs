/*
 * Converts notification preferences between the framework model and the platform models in both
 * directions. The alias binds the bare name NotificationPreferences to the framework type, so the
 * platform type needs its full name here.
 */
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;
using NotificationPreferences = WelneRo.Framework.Core.Services.User.Models.NotificationPreferences;

namespace WelneRo.Mitenex.Application.Services.User.Mappers
{
    public static class MessagePreferencesMapper
    {
        /// <summary>
        /// Copies the three flags one to one; UserProfileMapper calls this when a profile carries
        /// preferences.
        /// </summary>
        public static NotificationPreferences ToDomain(this WelneRo.Mitenex.Platform.Client.Services.Platform.Models.NotificationPreferences messagePreferences)
        {
            return new NotificationPreferences
            {
                EmailNotificationEnabled = messagePreferences.EmailNotificationEnabled,
                PushNotificationEnabled = messagePreferences.PushNotificationEnabled,
                TextMessageNotificationEnabled = messagePreferences.TextMessageNotificationEnabled,
            };
        }

        /// <summary>
        /// The platform constructor takes the flags by position in the order email, push, text, so
        /// swapping arguments would mix up settings without any error.
        /// </summary>
        public static UpdateNotificationPreferences ToPlatform(this NotificationPreferences messagePreferences)
        {
            return new UpdateNotificationPreferences(messagePreferences.EmailNotificationEnabled,
                                                     messagePreferences.PushNotificationEnabled,
                                                     messagePreferences.TextMessageNotificationEnabled);
        }

        /// <summary>
        /// request.NotificationPreferences must be set, since its flags are read without a null
        /// check.
        /// </summary>
        public static UpdateNotificationPreferences ToPlatform(this WelneRo.Framework.Core.Services.User.UpdateNotificationPreferencesRequest request)
        {
            // Email, push and text message are passed, so every setting from the request is
            // sent in this path.
            return new UpdateNotificationPreferences(request.NotificationPreferences.EmailNotificationEnabled,
                                                     request.NotificationPreferences.PushNotificationEnabled,
                                                     request.NotificationPreferences.TextMessageNotificationEnabled);
        }
    }
}
