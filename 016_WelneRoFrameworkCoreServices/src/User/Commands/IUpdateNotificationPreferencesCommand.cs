/*
 * Command that applies an UpdateNotificationPreferencesRequest and resolves to a UserProfile
 * rather than to the preferences alone.
 */
using WelneRo.Framework.Core.Services.User.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public interface IUpdateNotificationPreferencesCommand
    {
        Task<UserProfile> InvokeAsync(UpdateNotificationPreferencesRequest request, CancellationToken cancellationToken = default);
    }
}
