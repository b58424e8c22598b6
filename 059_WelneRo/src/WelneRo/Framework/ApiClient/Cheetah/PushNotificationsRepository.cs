/*
 * Sends device push tokens and read receipts through two clients. UpdateNotificationTokenAsync
 * forwards the Apple and Firebase tokens together as one PushNotificationTokens value to the
 * platform client. MarkNotificationMessageAsReadAsync first reports the message's notification id
 * to the platform client with the AppOpenViaPush event type. Only after that call completes does
 * it send the message's mark-as-read URL to the second client, and only when the message has such
 * a URL.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using WelneRo.Framework.PushNotifications;

namespace WelneRo.Framework.ApiClient.Cheetah
{
    /// <summary>
    /// Tokens go to the brand platform; a tapped message is marked as read on the platform and,
    /// when it carries a mark-as-read URL, reported to the messaging service too.
    /// </summary>
    public sealed class PushNotificationsRepository : IPushNotificationsRepository
    {
        /// <summary>
        /// Sent as the event type of every platform mark-as-read request made here.
        /// </summary>
        private const string AppOpenViaPushEventType = "AppOpenViaPush";

        private readonly IPushNotificationsClient _platformClient;
        private readonly PushNotifications.PushNotificationsClient _cheetahClient;

        public PushNotificationsRepository(
            IPushNotificationsClient platformClient,
            PushNotifications.PushNotificationsClient cheetahClient)
        {
            _platformClient = platformClient ?? throw new ArgumentNullException(nameof(platformClient));
            _cheetahClient = cheetahClient ?? throw new ArgumentNullException(nameof(cheetahClient));
        }

        public Task UpdateNotificationTokenAsync(PushNotificationToken token)
        {
            if (token is null)
            {
                throw new ArgumentNullException(nameof(token));
            }

            // Both tokens travel in one request, each as the token object holds it, so one update
            // always sets the pair together.
            return _platformClient.UpdatePushNotificationTokensAsync(
                new PushNotificationTokens(token.ApplePushNotificationToken, token.FirebaseCloudMessagingToken));
        }

        public async Task MarkNotificationMessageAsReadAsync(PushNotificationMessage message)
        {
            if (message is null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // Awaited first, so if the platform call throws, the second client is never called for
            // this message.
            await _platformClient.MarkNotificationsAsReadMethodAsync(
                new MarkNotificationsAsRead(new[] { message.NotificationId }, AppOpenViaPushEventType)).ConfigureAwait(false);

            // A null or empty URL skips the second client, and by then the platform call has
            // already succeeded.
            if (!string.IsNullOrEmpty(message.MarkAsReadUrl))
            {
                await _cheetahClient.MarkNotificationAsReadAsync(message.MarkAsReadUrl).ConfigureAwait(false);
            }
        }
    }
}
