using WelneRo.Framework.Core.Services.User.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User
{
    /// <summary>
    /// User profile and password operations; UserProfileChanged publishes profile updates.
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// Observable to track changes for userProfile.
        /// </summary>
        IObservable<UserProfile> UserProfileChanged { get; }

        /// <summary>
        /// Checks if current user is a guest.
        /// </summary>
        Task<bool> IsGuestAsync();

        /// <summary>
        /// Starts reset password operation. As result a 'reset password' email is sent to current user.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task ResetPasswordAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Starts forgot password operation. As result a 'forgot password' email is sent to specified email box.
        /// </summary>
        /// <param name="email">Email box to send forgot password email.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task ForgotPasswordAsync(string email, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves user profile.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<UserProfile> GetProfileAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates account info.
        /// </summary>
        /// <param name="updateUserProfile">Account info to update.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<UserProfile> UpdateProfileAsync(UpdateUserProfile updateUserProfile, CancellationToken cancellationToken = default);
    }
}
