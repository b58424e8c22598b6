using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User
{
    /// <summary>
    /// Client driver service for communication with Ordering bounded context is service in OrderingService.
    /// </summary>
    public interface INotificationPreferencesPlatformInvoker
    {
        /// <summary>
        /// Updates user notification preferences from Notification bounded context.
        /// </summary>
        /// <param name="request">Preferences to save per email and phone number.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Updated user profile.</returns>
        Task<UserProfile> CallUpdateNotificationPreferences(UpdateNotificationPreferencesRequest request, CancellationToken cancellationToken = default);
    }
}
