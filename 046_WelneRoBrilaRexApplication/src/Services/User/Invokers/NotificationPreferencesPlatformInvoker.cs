/*
 * Forwards a notification preferences update to the platform service and returns the profile it
 * sends back, converted to the domain model.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.BrilaRex.Application.Services.User.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;

namespace WelneRo.BrilaRex.Application.Services.User.Invokers
{
    public class NotificationPreferencesPlatformInvoker : INotificationPreferencesPlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public NotificationPreferencesPlatformInvoker(
            IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<UserProfile> CallUpdateNotificationPreferences(UpdateNotificationPreferencesRequest request, CancellationToken cancellationToken = default)
        {
            // MessagePreferencesMapper builds the platform request from the email and push flags
            // only, so the text message flag in the request is not sent.
            var updateNotificationPreferences = request.ToPlatform();

            // ConfigureAwait(false) lets the continuation run without the captured context; the
            // response profile is then mapped by UserProfileMapper.
            var platformUserProfile = await _platformClient.PlatformService
                .UpdateNotificationPreferencesMethodAsync(updateNotificationPreferences, cancellationToken)
                .ConfigureAwait(false);

            return platformUserProfile.ToDomain();
        }
    }
}
