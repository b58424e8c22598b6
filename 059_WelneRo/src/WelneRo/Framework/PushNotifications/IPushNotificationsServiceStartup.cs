/*
 * Contract pairing a synchronous Start with an asynchronous notification-token re-update.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.PushNotifications
{
    public interface IPushNotificationsServiceStartup
    {
        void Start();
        Task ReUpdateNotificationTokenIfNeededAsync();
    }
}
