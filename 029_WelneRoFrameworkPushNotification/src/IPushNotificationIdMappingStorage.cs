/*
 * Maps string push notification ids to integer ids asynchronously, and removes a mapping by its
 * string id.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.PushNotifications;

public interface IPushNotificationIdMappingStorage
{
    Task<int> GetInt32NotificationIdAsync(string notificationId);

    Task RemoveInt32NotificationId(string notificationId);
}
