using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User
{
    /// <summary>
    /// Client driver service for communication with User bounded context.
    /// </summary>
    public interface IUserServicePlatformInvoker
    {
        /// <summary>
        /// Sends reset password email in User bounded context.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task SendResetPasswordAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Sends forgot password email in User bounded context.
        /// </summary>
        /// <param name="email">Email box to send forgot password email.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task SendForgotPasswordAsync(string email, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns user profile from User bounded context.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<UserProfile> GetUserProfileAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates account info from User bounded context.
        /// </summary>
        /// <param name="userProfile">Account info to update.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<UserProfile> SendProfileUpdateAsync(UpdateUserProfile userProfile, CancellationToken cancellationToken = default);
    }
}
