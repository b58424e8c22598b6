using WelneRo.Framework.Core.Services.User.Models;
using UpdateUserProfileRequest =
    WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.UpdateNotificationPreferences;

namespace WelneRo.BrilaRex.Application.Services.User.Mappers
{
    public static class MessagePreferencesMapper
    {
        public static NotificationPreferences ToDomain(this Platform.Client.Services.Platform.Models.NotificationPreferences messagePreferences)
        {
            // Maps the three channel flags one to one.
            return new NotificationPreferences
            {
                EmailNotificationEnabled = messagePreferences.EmailNotificationEnabled,
                PushNotificationEnabled = messagePreferences.PushNotificationEnabled,
                TextMessageNotificationEnabled = messagePreferences.TextMessageNotificationEnabled
            };
        }

        /// <summary>
        /// Platform API doesn't provide CharacterType in the request (although it was
        /// originally part of the API data model you had to specify when calling it).
        /// This is because the API is part of the mobile BFF (Backend For Frontend) and is
        /// destined to mobile app, so it doesn't needs to know anything about API calling device/browser. 
        /// Moreover, in case of any current Platform infrastructure working not properly,
        /// it prevented us to update email notifications at all.
        /// Because of this it's decided to just get rid of passing CharacterType at all.
        /// </summary>
        public static Platform.Client.Services.Platform.Models.UpdateNotificationPreferences ToPlatform(this WelneRo.Framework.Core.Services.User.UpdateNotificationPreferencesRequest request)
        {
            // Only email and push flags are sent; the text message flag is not part of this
            // request.
            return new UpdateUserProfileRequest(
                request.NotificationPreferences.EmailNotificationEnabled,
                request.NotificationPreferences.PushNotificationEnabled);
        }
    }
}
