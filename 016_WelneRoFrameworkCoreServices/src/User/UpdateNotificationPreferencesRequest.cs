/*
 * Immutable request carrying the NotificationPreferences to send. The constructor checks them with
 * Guard.NotNull before storing them.
 */
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.User
{
    public class UpdateNotificationPreferencesRequest
    {
        public UpdateNotificationPreferencesRequest(NotificationPreferences notificationPreferences)
        {
            Guard.NotNull(notificationPreferences, nameof(notificationPreferences));

            NotificationPreferences = notificationPreferences;
        }

        public NotificationPreferences NotificationPreferences { get; }
    }
}
