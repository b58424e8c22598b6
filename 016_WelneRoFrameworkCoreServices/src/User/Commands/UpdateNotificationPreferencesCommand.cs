/*
 * Saves new notification preferences and returns the user profile that the preferences service
 * sends back. Like the read command, it checks cancellation first, refuses guests and turns a null
 * result into an exception. Callers therefore get either a non-null profile or an exception.
 */
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class UpdateNotificationPreferencesCommand : IUpdateNotificationPreferencesCommand
    {
        private readonly IUserService _userService;
        private readonly INotificationPreferencesService _notificationPreferencesService;

        public UpdateNotificationPreferencesCommand(IUserService userService, INotificationPreferencesService notificationPreferencesService)
        {
            _userService = userService;
            _notificationPreferencesService = notificationPreferencesService;
        }

        public async Task<UserProfile> InvokeAsync(UpdateNotificationPreferencesRequest request, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Guests never reach the preferences service; they get OperationNotSupportedException,
            // which carries the same message text as a failed profile read.
            if (await _userService.IsGuestAsync().ConfigureAwait(continueOnCapturedContext: false))
            {
                throw new OperationNotSupportedException(Strings.Exception_GetProfileFailed, innerException: null);
            }

            UserProfile? result = await _notificationPreferencesService.UpdateNotificationPreferences(request, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

            // Null from the update is treated as a failed profile operation and raises
            // UserProfileException.
            if (result == null)
            {
                throw new UserProfileException(Strings.Exception_GetProfileFailed, innerException: null);
            }

            return result;
        }
    }
}
