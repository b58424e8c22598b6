/*
 * Sends push-notification requests to the mobile API. Each method rejects a null model, maps the
 * framework model to its platform model, and awaits the API call with the caller's cancellation
 * token. Only the token update turns a 401 response into the framework's unauthorized exception.
 * Every other failure propagates unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Mappers;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using ApiModels = WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Platform.Client.PushNotifications
{
    public sealed class PushNotificationsClient : IPushNotificationsClient
    {
        private readonly IMitenexMobileAPI _mitenexMobileApi;

        public PushNotificationsClient(IMitenexMobileAPI mitenexMobileApi)
        {
            _mitenexMobileApi = mitenexMobileApi ?? throw new ArgumentNullException(nameof(mitenexMobileApi));
        }

        public async Task UpdatePushNotificationTokensAsync(
            ApiModels.IPushNotificationTokens tokens,
            CancellationToken cancellationToken = default)
        {
            if (tokens is null)
                throw new ArgumentNullException(nameof(tokens));

            // Cancellation is passed through to the HTTP call, and ConfigureAwait(false) avoids
            // resuming on the caller's UI context.
            // A 401 is mapped as the other platform calls' is, so an expired session opens the
            // unauthorized screen.
            try
            {
                await _mitenexMobileApi.UpdatePushNotificationTokensAsync(
                        PushNotificationTokensMapper.ToPlatform<PushNotificationTokens>(tokens), cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Microsoft.Rest.HttpOperationException exception) when (exception.Response?.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                // The original HTTP exception is handed to the new exception, so its response
                // details remain reachable.
                throw new WelneRo.Framework.Core.Services.Authentication.UnauthorizedResponseException(exception);
            }
        }


        public async Task MarkNotificationsAsReadMethodAsync(
            ApiModels.IMarkNotificationsAsRead mark,
            CancellationToken cancellationToken = default)
        {
            if (mark is null)
                throw new ArgumentNullException(nameof(mark));

            // This call has no 401 mapping, so an unauthorized response surfaces here as the raw
            // HttpOperationException.
            await _mitenexMobileApi.MarkNotificationsAsReadMethodAsync(
                    MarkNotificationsAsReadMapper.ToPlatform<MarkNotificationsAsRead>(mark), cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
