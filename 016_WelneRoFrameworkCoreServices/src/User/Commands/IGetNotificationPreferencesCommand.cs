/*
 * Single-operation command that asynchronously returns NotificationPreferences, taking only an
 * optional cancellation token.
 */
using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public interface IGetNotificationPreferencesCommand
    {
        Task<NotificationPreferences> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
