/*
 * Sends push-notification token updates and mark-as-read requests to the platform mobile API. Each
 * method rejects a null argument with ArgumentNullException. It then maps the framework interface
 * to the matching platform model and awaits the API call, returning no result. The API is received
 * directly through the constructor, not through a platform client, and a null API is rejected
 * there.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Mappers;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;

namespace WelneRo.BrilaRex.Platform.Client.PushNotifications
{
    /// <inheritdoc cref="IPushNotificationsClient"/>
    public sealed class PushNotificationsClient : IPushNotificationsClient
    {
        private readonly IBrilaRexMobileAPI _brilaRexMobileApi;

        /// <inheritdoc />
        public PushNotificationsClient(IBrilaRexMobileAPI brilaRexMobileApi)
        {
            _brilaRexMobileApi = brilaRexMobileApi ?? throw new ArgumentNullException(nameof(brilaRexMobileApi));
        }

        /// <inheritdoc />
        public async Task UpdatePushNotificationTokensAsync(IPushNotificationTokens tokens, CancellationToken cancellationToken = default)
        {
            // The check comes before mapping, so a null is reported with this parameter's name
            // before any mapping or network call happens.
            if (tokens is null)
            {
                throw new ArgumentNullException(nameof(tokens));
            }

            var pushNotificationTokens = PushNotificationTokensMapper.ToPlatform<WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.PushNotificationTokens>(tokens);
            // No exception is caught here, so a failing API call propagates to the caller.
            await _brilaRexMobileApi.UpdatePushNotificationTokensAsync(pushNotificationTokens, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task MarkNotificationsAsReadMethodAsync(IMarkNotificationsAsRead mark, CancellationToken cancellationToken = default)
        {
            // Same order as the token update: validate, map to the platform model, then call the
            // API.
            if (mark is null)
            {
                throw new ArgumentNullException(nameof(mark));
            }

            var markNotifications = MarkNotificationsAsReadMapper.ToPlatform<WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.MarkNotificationsAsRead>(mark);
            // The task completes when the API call completes. The response, if any, is discarded.
            await _brilaRexMobileApi.MarkNotificationsAsReadMethodAsync(markNotifications, cancellationToken).ConfigureAwait(false);
        }
    }
}
