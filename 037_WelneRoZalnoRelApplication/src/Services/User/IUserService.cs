using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;

namespace WelneRo.ZalnoRel.Application.Services.User
{
    /// <summary>
    /// User service
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// Determines whether user a guest.
        /// </summary>
        Task<bool> IsGuestAsync();

        /// <summary>
        /// Gets user's first name from local storage or api.
        /// </summary>
        Task<string?> TryFetchUserNameAsync();

        /// <summary>
        /// Resets password
        /// </summary>
        Task ResetPasswordAsync();

        /// <summary>
        /// Send password reset link to a provided email
        /// </summary>
        /// <param name="email">Email to send password reset link to.</param>
        Task ForgotPasswordAsync(string email);

        /// <summary>
        /// Returns user shortProfile
        /// </summary>
        /// <param name="forceUpdate">True - makes api call for getting user shortProfile, False - makes api call only if local storage is empty</param>
        Task<UserShortProfile> GetShortProfileAsync(bool forceUpdate, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets user profile
        /// </summary>
        Task<UserProfile> GetProfileAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates user profile.
        /// </summary>
        /// <param name="updateUserProfile">Updated user profile.</param>
        /// <param name="cancellationToken">Cancellation Token.</param>
        /// <returns>Updated user profile.</returns>
        Task<UserProfile> UpdateProfileAsync(UpdateUserProfile updateUserProfile, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates message preferences in the user profile.
        /// </summary>
        /// <param name="updateMessagePreferences">Updated message preferences.</param>
        /// <param name="cancellationToken">Cancellation Token.</param>
        /// <returns>Task.</returns>
        Task UpdateProfileMessagePreferencesAsync(UpdateMessagePreferences updateMessagePreferences, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves user dietary restrictions.
        /// </summary>
        Task<IList<string>> GetUserDietaryRestrictionsAsync();

        /// <summary>
        /// Update user dietary restrictions
        /// </summary>
        /// <param name="nutsRestricted">Is nuts restricted?</param>
        /// <param name="dairyRestricted">Is dairy restricted?</param>
        /// <param name="soyRestricted">Is soy restricted?</param>
        Task UpdateDietaryRestrictionsAsync(bool nutsRestricted, bool dairyRestricted, bool soyRestricted, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the user's default Gift Card.
        /// </summary>
        Task<long?> TryFetchDefaultGiftCardAsync();

        /// <summary>
        /// Updates the user's default Gift Card.
        /// </summary>
        Task UpdateDefaultGiftCardAsync(long giftCardId);

        /// <summary>
        /// Clears user info
        /// </summary>
        Task ClearAsync();

        /// <summary>
        /// Check health platform access
        /// </summary>
        /// <returns><see cref="Task"/></returns>
        Task CheckHealthAsync(CancellationToken cancellationToken = default);
    }
}
