using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Mitenex.Application.Services.User.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;

namespace WelneRo.Mitenex.Application.Services.User.Invokers
{
    public class NotificationPreferencesPlatformInvoker : INotificationPreferencesPlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public NotificationPreferencesPlatformInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<UserProfile> CallUpdateNotificationPreferences(UpdateNotificationPreferencesRequest request, CancellationToken cancellationToken = default)
        {
            // The platform replies with the whole profile, which is mapped back so the caller gets
            // the updated state.
            return (await _platformClient.PlatformService.UpdateNotificationPreferencesMethodAsync(request.ToPlatform(), cancellationToken).ConfigureAwait(false)).ToDomain();
        }
    }
}
