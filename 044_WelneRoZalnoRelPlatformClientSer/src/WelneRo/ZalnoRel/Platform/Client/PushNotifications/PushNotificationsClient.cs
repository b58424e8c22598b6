/*
 * Forwards push-token updates and mark-as-read requests to the profiles service. Each method
 * checks its argument, converts the framework model into the matching
 * Services.ProfilesService.Models type with ToPlatform, and passes the caller's cancellation token
 * through. No state is held beyond the injected service.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Mappers;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;

namespace WelneRo.ZalnoRel.Platform.Client.PushNotifications
{
    public sealed class PushNotificationsClient : IPushNotificationsClient
    {
        private readonly IProfilesServiceAPI _profilesServiceApi;

        public PushNotificationsClient(IProfilesServiceAPI profilesServiceApi)
        {
            if (profilesServiceApi == null)
            {
                throw new ArgumentNullException(nameof(profilesServiceApi));
            }

            _profilesServiceApi = profilesServiceApi;
        }

        /// <summary>
        /// A null tokens argument throws before any conversion or network call; otherwise the
        /// converted tokens go straight to the profiles service.
        /// </summary>
        public async Task UpdatePushNotificationTokensAsync(IPushNotificationTokens tokens, CancellationToken cancellationToken = default)
        {
            if (tokens == null)
            {
                throw new ArgumentNullException(nameof(tokens));
            }

            await _profilesServiceApi.UpdatePushNotificationTokensAsync(
                tokens.ToPlatform<Services.ProfilesService.Models.PushNotificationTokens>(), cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern: a null mark throws first, then the converted model is sent with the token.
        /// </summary>
        public async Task MarkNotificationsAsReadMethodAsync(IMarkNotificationsAsRead mark, CancellationToken cancellationToken = default)
        {
            if (mark == null)
            {
                throw new ArgumentNullException(nameof(mark));
            }

            await _profilesServiceApi.MarkNotificationsAsReadMethodAsync(mark.ToPlatform<Services.ProfilesService.Models.MarkNotificationsAsRead>(), cancellationToken).ConfigureAwait(false);
        }
    }
}
