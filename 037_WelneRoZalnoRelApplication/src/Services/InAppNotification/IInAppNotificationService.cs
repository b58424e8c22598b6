/*
 * Shows a message with an optional icon, type and duration, defaulting to the Default type for two
 * seconds. A separate synchronous method pushes an announcement instead.
 */
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Utils;

namespace WelneRo.ZalnoRel.Application.Services.InAppNotification
{
    public interface IInAppNotificationService
    {
        Task PushNotificationAsync(string message, ImageDescriptor iconDescriptor = null, InAppNotificationType notificationType = InAppNotificationType.Default, int durationInSeconds = 2);
        void PushAnnouncement(string message);
    }
}
