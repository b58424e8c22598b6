/*
 * Reads the signed-in user's notification preferences from the full user profile. Checks run in a
 * fixed order: cancellation, then guest status, then the profile fetch. Each failure ends the call
 * with its own exception.
 */
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class GetNotificationPreferencesCommand : IGetNotificationPreferencesCommand
    {
        private readonly IUserService _userService;

        public GetNotificationPreferencesCommand(IUserService userService)
        {
            _userService = userService;
        }

        public async Task<NotificationPreferences> InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Guests are rejected before any profile request is made.
            if (await _userService.IsGuestAsync().ConfigureAwait(continueOnCapturedContext: false))
            {
                throw new OperationNotSupportedException(Strings.Exception_GetProfileFailed, innerException: null);
            }

            UserProfile? result = await _userService.GetProfileAsync(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

            // A null profile raises UserProfileException instead of a NullReferenceException on
            // the return line.
            if (result == null)
            {
                throw new UserProfileException(Strings.Exception_GetProfileFailed, innerException: null);
            }

            return result.NotificationPreferences;
        }
    }
}
