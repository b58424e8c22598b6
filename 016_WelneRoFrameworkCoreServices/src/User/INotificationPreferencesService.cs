using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User
{
    /// <summary>
    /// List of notification preferences for account.
    /// </summary>
    public interface INotificationPreferencesService
    {
        /// <summary>
        /// Updates user notification preferences.
        /// </summary>
        /// <param name="request">Preferences to save per email and phone number.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Updated user profile.</returns>
        Task<UserProfile> UpdateNotificationPreferences(UpdateNotificationPreferencesRequest request, CancellationToken cancellationToken = default);
    }
}
