/*
 * Wraps the platform service's profile and password calls for the user service. Each method
 * converts domain input to platform models where needed, awaits the platform call with
 * ConfigureAwait(false), and maps any returned profile back with UserProfileMapper.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.BrilaRex.Application.Services.User.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using ForgotPassword = WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.ForgotPassword;

namespace WelneRo.BrilaRex.Application.Services.User.Invokers
{
    public class UserServicePlatformInvoker : IUserServicePlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public UserServicePlatformInvoker(
            IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<UserProfile> GetUserProfileAsync(CancellationToken cancellationToken = default)
        {
            var platformUserProfile = await _platformClient.PlatformService
                .GetProfileAsync(cancellationToken)
                .ConfigureAwait(false);

            return platformUserProfile.ToDomain();
        }

        /// <summary>
        /// Request body holds only the email address; nothing is returned to the caller.
        /// </summary>
        public async Task SendForgotPasswordAsync(string email, CancellationToken cancellationToken = default)
        {
            var forgotPassword = new ForgotPassword
            {
                Email = email
            };

            await _platformClient.PlatformService
                .ForgotPasswordMethodAsync(forgotPassword, cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// This overload maps a full UserProfile through UpdateUserProfileMapper, which sends null
        /// for date of birth, so this path never updates it.
        /// </summary>
        public async Task<UserProfile> SendProfileUpdateAsync(UserProfile userProfile, CancellationToken cancellationToken = default)
        {
            var platformUserProfile = await _platformClient.PlatformService
                .UpdateProfileAsync(userProfile.ToPlatform(), cancellationToken)
                .ConfigureAwait(false);

            return platformUserProfile.ToDomain();
        }

        /// <summary>
        /// This overload sends DateOfBirth from UpdateUserProfile; otherwise it matches the
        /// overload above.
        /// </summary>
        public async Task<UserProfile> SendProfileUpdateAsync(UpdateUserProfile userProfile, CancellationToken cancellationToken = default)
        {
            var platformUserProfile = await _platformClient.PlatformService
                .UpdateProfileAsync(userProfile.ToPlatform(), cancellationToken)
                .ConfigureAwait(false);

            return platformUserProfile.ToDomain();
        }

        /// <summary>
        /// Takes no user data; only the cancellation token goes to the platform call.
        /// </summary>
        public async Task SendResetPasswordAsync(CancellationToken cancellationToken = default)
        {
            await _platformClient.PlatformService
                .ResetPasswordAsync(cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
