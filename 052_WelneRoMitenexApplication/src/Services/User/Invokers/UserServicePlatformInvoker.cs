using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Mitenex.Application.Services.User.Mappers;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;

namespace WelneRo.Mitenex.Application.Services.User.Invokers
{
    public class UserServicePlatformInvoker : WelneRo.Framework.Core.Services.User.IUserServicePlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public UserServicePlatformInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<WelneRo.Framework.Core.Services.User.Models.UserProfile> GetUserProfileAsync(CancellationToken cancellationToken = default)
        {
            var profile = await _platformClient.PlatformService.GetProfileAsync(cancellationToken).ConfigureAwait(false);

            return profile.ToDomain();
        }

        public async Task SendForgotPasswordAsync(string email, CancellationToken cancellationToken = default)
        {
            // Only the email is sent, and the platform's reply is not used.
            var forgotPassword = new Mitenex.Platform.Client.Services.Platform.Models.ForgotPassword { Email = email };
            await _platformClient.PlatformService.ForgotPasswordMethodAsync(forgotPassword, cancellationToken).ConfigureAwait(false);
        }

        public async Task<UserProfile> SendProfileUpdateAsync(UpdateUserProfile userProfile, CancellationToken cancellationToken = default)
        {
            var platformUserProfile = await _platformClient.PlatformService.UpdateProfileAsync(userProfile.ToPlatform(), cancellationToken).ConfigureAwait(false);

            return platformUserProfile.ToDomain();
        }

        /// <summary>
        /// No user identifier is passed; the call carries only the cancellation token.
        /// </summary>
        public async Task SendResetPasswordAsync(CancellationToken cancellationToken = default)
        {
            await _platformClient.PlatformService.ResetPasswordAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the NotificationPreferences overload of ToPlatform, whereas
        /// NotificationPreferencesPlatformInvoker starts from a request object; both reach the same
        /// platform endpoint.
        /// </summary>
        public async Task<UserProfile> SendUpdateProfileNotificationPreferencesAsync(NotificationPreferences notificationPreferences, CancellationToken cancellationToken = default)
        {
            var platformProfile = await _platformClient.PlatformService.UpdateNotificationPreferencesMethodAsync(notificationPreferences.ToPlatform(), cancellationToken).ConfigureAwait(false);
            return platformProfile.ToDomain();
        }
    }
}
