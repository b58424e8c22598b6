/*
 * Contract for sending push tokens and mark-as-read requests asynchronously; each method takes an
 * optional cancellation token that defaults to CancellationToken.None.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.Framework.ApiClient.Platform.PushNotifications
{
    public interface IPushNotificationsClient
    {
        Task UpdatePushNotificationTokensAsync(
            IPushNotificationTokens tokens,
            CancellationToken cancellationToken = default);

        Task MarkNotificationsAsReadMethodAsync(
            IMarkNotificationsAsRead mark,
            CancellationToken cancellationToken = default);
    }
}
